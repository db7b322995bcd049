/*
 * Smoke checks that the shared site is up and that the train part's register and login endpoints
 * answer. The register test shows the first Register for a new name answers false and a repeat of
 * the same form answers true, and that Login accepts only POST, answering 404 to the same
 * credentials in a query string.
 */
using Xunit;

namespace EADProject.Tests
{
    [Collection("site")]
    public class StartTests
    {
        private readonly SiteFixture site;

        public StartTests(SiteFixture site)
        {
            this.site = site;
        }

        [Fact]
        public void HomePageAnswers()
        {
            Assert.Equal(200, new Browser(site.BaseUrl).Get("/").Status);
        }

        [Fact]
        public void TrainUserRegistersThenLogsIn()
        {
            var browser = new Browser(site.BaseUrl);
            string name = SiteFixture.Unique("rider");
            // The first registration of a fresh name answers false; the identical second post
            // answers true.
            Assert.Equal("false", browser.Post("/Home/Register", "uname", name, "pass", "pw1", "email", "r@example.org", "cnic", "4210").Body);
            Assert.Equal("true", browser.Post("/Home/Register", "uname", name, "pass", "pw1", "email", "r@example.org", "cnic", "4210").Body);
            Assert.Equal("true", browser.Post("/Home/Login", "UNAME", name, "PASS", "pw1").Body);
            Assert.Equal("false", browser.Post("/Home/Login", "UNAME", name, "PASS", "wrong").Body);
            // The same credentials sent by GET find no route, so Login is POST only.
            Assert.Equal(404, browser.Get("/Home/Login?UNAME=" + name + "&PASS=pw1").Status);
        }
    }
}
