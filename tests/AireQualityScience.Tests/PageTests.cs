using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using Xunit;

namespace AireQualityScience.Tests
{
    /// <summary>
    /// Every test here shares one Site and one server process, and xUnit runs tests in the same
    /// collection one at a time. That matters because WithMailRefused renames the mail folder for
    /// the whole site.
    /// </summary>
    [Collection("site")]
    public class PageTests
    {
        readonly Site site;
        public PageTests(Site site) => this.site = site;

        [Fact]
        public void RegistrationIsMailedAndThePageReloads()
        {
            var fields = new Dictionary<string, string>
            {
                ["tbTitle"] = "Dr", ["tbFirst_name"] = "Ada", ["tbMiddle_name"] = "Maria", ["tbLast_name"] = "Lindqvist",
                ["tbEmail"] = "ada@lab.example", ["tbAffiliation"] = "Lake Institute", ["tbWorkAddress1"] = "12 Shore Road",
                ["tbWorkAddress2"] = "Building 4", ["tbCity"] = "Duluth", ["tbState"] = "MN", ["tbZip"] = "55802",
                ["bSubmit"] = "Submit"
            };
            // The refused post must answer with the page's own message instead of a redirect.
            // Posting the same fields again, with mail restored, must then succeed.
            Assert.Equal("The registration could not be sent. Please try again later.",
                Site.Label(Site.WithMailRefused(() => site.PostBack("Default.aspx", fields)), "DisplayMessage"));
            var response = site.PostBack("Default.aspx", fields);
            // The client does not follow redirects, so the 302 and its Location can be checked
            // here.
            Assert.Equal(HttpStatusCode.Found, response.StatusCode);
            Assert.EndsWith("/registration/Default.aspx", response.Headers.Location!.ToString());
            // Line endings are folded to \n, so the expected text holds however the mail file was
            // written.
            Assert.Contains("From: Dr Ada Maria Lindqvist\nEmail: ada@lab.example\nSubject: Registration\nAffiliation: Lake Institute\n" +
                "\nWork Address: \n12 Shore Road\nBuilding 4\nDuluth MN 55802\n\nEnd of Registration Info", Site.NewestMail().Replace("\r\n", "\n"));
        }

        HttpResponseMessage Upload(string? fileName, byte[]? file = null) =>
            site.PostBack("AbstractSubmission.aspx", new Dictionary<string, string> { ["btnUpload"] = "Upload" }, fileName, file);

        [Fact]
        public void UploadSavesANewFileAndKeepsItAgainstTheSameName()
        {
            // A fresh GUID name means "File already exists" can only come from this test's second
            // upload.
            var path = Path.Combine(Site.Uploads, "poster-" + System.Guid.NewGuid() + ".txt");
            try
            {
                Assert.Equal("File Uploaded!", Site.Label(Upload(Path.GetFileName(path), new byte[] { 65, 66 }), "lblMessage"));
                Assert.Equal("AB", File.ReadAllText(path));
                // The second upload sends different bytes, so the unchanged "AB" shows the first
                // file was not overwritten.
                Assert.StartsWith("File already exists.", Site.Label(Upload(Path.GetFileName(path), new byte[] { 67 }), "lblMessage"));
                Assert.Equal("AB", File.ReadAllText(path));
            }
            finally
            {
                // Deleting in finally keeps a failed assertion from leaving the file in Uploads.
                File.Delete(path);
            }
        }

        [Fact]
        public void UploadRefusesNoFileAWrongExtensionAndAFileOver2MB()
        {
            // With a null name, no FileUpload1 part is sent at all.
            Assert.Equal("Please select a file to upload", Site.Label(Upload(null), "lblMessage"));
            Assert.StartsWith("Only files with .doc", Site.Label(Upload("refused.exe", new byte[] { 1 }), "lblMessage"));
            // 2097153 is 2 × 1024 × 1024 + 1, one byte over the 2MB limit.
            Assert.Equal("Maximum file size (2MB) exceeded", Site.Label(Upload("refused.pdf", new byte[2097153]), "lblMessage"));
            Assert.False(File.Exists(Path.Combine(Site.Uploads, "refused.exe")));
            Assert.False(File.Exists(Path.Combine(Site.Uploads, "refused.pdf")));
        }

        [Fact]
        public void AbstractIsMailedAndThePageReloads()
        {
            var fields = new Dictionary<string, string>
            {
                ["tbFirst_name"] = "Ada", ["tbLast_name"] = "Lindqvist", ["tbEmail"] = "ada@lab.example",
                ["ddlPresent"] = "Poster", ["ddlCategory"] = "Particulate Matter", ["tbTitle"] = "Wildfire smoke over lakes",
                ["tbCoauthors"] = "B. Okafor", ["TextArea"] = "We measured PM2.5 near the shore.", ["bSubmit"] = "Submit"
            };
            Assert.Equal("The abstract could not be sent. Please try again later.",
                Site.Label(Site.WithMailRefused(() => site.PostBack("AbstractSubmission.aspx", fields)), "DisplayMessage"));
            var response = site.PostBack("AbstractSubmission.aspx", fields);
            Assert.Equal(HttpStatusCode.Found, response.StatusCode);
            Assert.EndsWith("/registration/AbstractSubmission.aspx", response.Headers.Location!.ToString());
            Assert.Contains("From: Ada Lindqvist\nEmail: ada@lab.example\nSubject: Abstract Submission\nFormat: Poster\n" +
                "Category: Particulate Matter\nAbstract Title: Wildfire smoke over lakes\nCoauthors: B. Okafor\n" +
                "Abstract Text: \nWe measured PM2.5 near the shore.", Site.NewestMail().Replace("\r\n", "\n"));
        }
    }
}
