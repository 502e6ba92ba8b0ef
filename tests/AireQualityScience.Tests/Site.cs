/*
 * Starts a local server from the repository root, waits until its Default.aspx answers, then lets
 * tests submit forms and read back results. PostBack does a fresh GET before every POST so the
 * page's current hidden state can go with the form. Mail checks read the newest file under
 * mail/new, and WithMailRefused renames mail/tmp only for the length of one post. The xunit
 * collection shares one instance among the "site" tests.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

namespace AireQualityScience.Tests
{
    // Runs stubs/serve for the tests and posts the pages' forms back as a browser does.
    public sealed class Site : IDisposable
    {
        public static readonly string Root = FindRoot(AppContext.BaseDirectory);
        public static readonly string Uploads = Path.Combine(Root, "src", "registration", "Uploads");
        /// <summary>
        /// Redirects are not followed, so tests see a redirect response itself.
        /// </summary>
        readonly HttpClient http = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false })
        {
            BaseAddress = new Uri("http://localhost:8080/registration/"),
            Timeout = TimeSpan.FromMinutes(2)
        };
        readonly Process serve;

        public Site()
        {
            serve = Process.Start(new ProcessStartInfo(Path.Combine(Root, "stubs", "serve")) { WorkingDirectory = Root })!;
            // Polls every 500 ms; connection errors are ignored while tries is below 120, about a
            // minute, and then rethrown.
            for (var tries = 0; ; tries++)
            {
                try
                {
                    if (http.GetAsync("Default.aspx").Result.IsSuccessStatusCode) break;
                }
                catch (AggregateException) when (tries < 120) { }
                Thread.Sleep(500);
            }
        }

        /// <summary>
        /// Walks up parent directories until one holds stubs/serve; TrimEnd matters because
        /// GetDirectoryName of "/a/b/" returns "/a/b", not "/a".
        /// </summary>
        static string FindRoot(string dir) =>
            File.Exists(Path.Combine(dir, "stubs", "serve")) ? dir : FindRoot(Path.GetDirectoryName(dir.TrimEnd('/'))!);

        public HttpResponseMessage PostBack(string page, IDictionary<string, string> fields, string? fileName = null, byte[]? file = null)
        {
            var form = http.GetStringAsync(page).Result;
            var content = new MultipartFormDataContent();
            // A hidden field that is not on the page fails to match and is posted as an empty
            // string.
            foreach (var hidden in new[] { "__VIEWSTATE", "__EVENTVALIDATION" })
                content.Add(new StringContent(Regex.Match(form, "id=\"" + hidden + "\" value=\"([^\"]*)\"").Groups[1].Value), hidden);
            foreach (var field in fields)
                content.Add(new StringContent(field.Value), field.Key);
            // A file must be given whenever fileName is.
            if (fileName != null) content.Add(new ByteArrayContent(file!), "FileUpload1", fileName);
            return http.PostAsync(page, content).Result;
        }

        /// <summary>
        /// Returns text up to the first '&lt;' after the element with that id, or empty if none
        /// matches.
        /// </summary>
        public static string Label(HttpResponseMessage response, string id) =>
            Regex.Match(response.Content.ReadAsStringAsync().Result, "id=\"" + id + "\"[^>]*>([^<]*)").Groups[1].Value;

        /// <summary>
        /// Throws if mail/new holds no files, since Last needs one.
        /// </summary>
        public static string NewestMail() =>
            File.ReadAllText(Directory.GetFiles(Path.Combine(Root, "mail", "new")).OrderBy(File.GetLastWriteTimeUtc).Last());

        // Posts while the mail stand-in has no mail/tmp to store into, so it answers the message with an error.
        public static HttpResponseMessage WithMailRefused(Func<HttpResponseMessage> post)
        {
            var tmp = Path.Combine(Root, "mail", "tmp");
            Directory.Move(tmp, tmp + "-off");
            try { return post(); }
            finally { Directory.Move(tmp + "-off", tmp); }
        }

        /// <summary>
        /// Kill(true) also ends the server's child processes.
        /// </summary>
        public void Dispose() => serve.Kill(true);
    }

    [CollectionDefinition("site")]
    public class SiteCollection : ICollectionFixture<Site> { }
}
