using System.Collections.Generic;
using System.Net;
using Xunit;

namespace AireQualityScience.Tests
{
    [Collection("site")]
    public class PageTests
    {
        readonly Site site;
        public PageTests(Site site) => this.site = site;

        [Fact]
        public void RegistrationIsMailedAndThePageReloads()
        {
            var response = site.PostBack("Default.aspx", new Dictionary<string, string>
            {
                ["tbTitle"] = "Dr", ["tbFirst_name"] = "Ada", ["tbMiddle_name"] = "Maria", ["tbLast_name"] = "Lindqvist",
                ["tbEmail"] = "ada@lab.example", ["tbAffiliation"] = "Lake Institute", ["tbWorkAddress1"] = "12 Shore Road",
                ["tbWorkAddress2"] = "Building 4", ["tbCity"] = "Duluth", ["tbState"] = "MN", ["tbZip"] = "55802",
                ["bSubmit"] = "Submit"
            });
            Assert.Equal(HttpStatusCode.Found, response.StatusCode);
            Assert.EndsWith("/registration/Default.aspx", response.Headers.Location!.ToString());
            Assert.Contains("From: Dr Ada Maria Lindqvist\nEmail: ada@lab.example\nSubject: Registration\nAffiliation: Lake Institute\n" +
                "\nWork Address: \n12 Shore Road\nBuilding 4\nDuluth MN 55802\n\nEnd of Registration Info", Site.NewestMail().Replace("\r\n", "\n"));
        }
    }
}
