/*
 * Drives the running site end to end through one Browser aimed at the shared fixture's base URL.
 * It checks product upload, the sign-up, sign-in and sign-out flow, the admin menu redirects, and
 * adding, finding, updating and deleting movies and actors. Names come from SiteFixture.Unique so
 * repeated runs don't collide with rows already stored. Within a test, later steps rely on earlier
 * ones on the same browser, such as sign-in before the signed-in page, so step order matters. Some
 * results are checked straight in the database through SiteFixture.Sql.
 */
using System.IO;
using System.Text;
using Xunit;

namespace EADProject.Tests
{
    /// <summary>
    /// Tests in one xUnit collection share the SiteFixture and do not run in parallel with each
    /// other.
    /// </summary>
    [Collection("site")]
    public class UploadAndMovieTests
    {
        /// <summary>
        /// xUnit builds a new class instance per test, so each test starts with its own Browser.
        /// </summary>
        private readonly Browser browser;

        public UploadAndMovieTests(SiteFixture site)
        {
            browser = new Browser(site.BaseUrl);
        }

        /// <summary>
        /// Only the email varies; the password is always "pw", which the sign-in steps reuse, and
        /// the birth date is sent as separate day, month and year fields.
        /// </summary>
        private Response SignUp(string email)
        {
            return browser.Post("/Home/signup1", "name", "Ann", "email", email, "sex", "Female", "pwrd", "pw", "DateOfBirth_Day", "1", "DateOfBirth_Month", "2", "DateOfBirth_Year", "1990");
        }

        [Fact]
        public void UploadedProductIsSavedWithItsImageAndListed()
        {
            string category = SiteFixture.Unique("cat");
            Assert.Contains("action=\"/Product/addP\"", browser.Get("/Product/AddProduct").Body);
            // The form field names are spelled "catogary" and "discription" as the endpoint
            // expects; the file is named after the category so the saved image and its listing row
            // can be found by it.
            var response = browser.PostFile("/Product/addP", "file", category + ".png", Encoding.ASCII.GetBytes("\x89PNG small"), "catogary", category, "discription", "blue", "price", "700");
            Assert.Equal("/Admin/Index", response.Location);
            Assert.True(File.Exists(Path.Combine(SiteFixture.Root, "src/EADProject/Images", category + ".png")));
            // The row holds category, description, price, a fourth cell of 1, and an image path
            // built from the uploaded file name.
            Assert.Contains("<td>" + category + "</td><td>blue</td><td>700</td><td>1</td><td><img src=\"/Images/" + category + ".png\"", browser.Get("/Admin/Index").Body);
            Assert.Equal(200, browser.Get("/Images/" + category + ".png").Status);
            Assert.Equal(200, browser.Get("/Account/Index").Status);
        }

        [Fact]
        public void MovieFansSignUpTwiceOverAndSignInOrOut()
        {
            string email = SiteFixture.Unique("fan") + "@example.org";
            Assert.Equal(200, browser.Get("/Home/Signup").Status);
            // checkEmail answers "true" while the address is unused and "false" once it is taken,
            // as step 44 checks.
            Assert.Equal("true", browser.Get("/Home/checkEmail?email=" + email).Body);
            Assert.Contains("Signed in", SignUp(email).Body);
            // A second sign-up with another address also succeeds on the same browser.
            Assert.Contains("Signed in", SignUp(SiteFixture.Unique("fan") + "@example.org").Body);
            Assert.Equal("false", browser.Get("/Home/checkEmail?email=" + email).Body);
            Assert.Contains("Wrong email or password", browser.Post("/Home/signin", "Email", email, "Password", "bad").Body);
            Assert.Contains("action=\"/Home/searchMovie\"", browser.Post("/Home/signin", "Email", email, "Password", "pw").Body);
            // Adding an Id field to the same credentials gives back the sign-in form, not the
            // search page.
            Assert.Contains("action=\"/Home/signin\"", browser.Post("/Home/signin", "Id", "x", "Email", email, "Password", "pw").Body);
            var signedIn = browser.Get("/Home/signin");
            Assert.Equal(200, signedIn.Status);
            Assert.Contains("action=\"/Home/searchMovie\"", signedIn.Body);
            Assert.Contains("action=\"/Home/signin\"", browser.Post("/Home/signout").Body);
            // Once signed out, the sign-in page redirects to the site root.
            Assert.Equal("/", browser.Get("/Home/signin").Location);
        }

        [Fact]
        public void AdminOpensTheMovieAndActorMenus()
        {
            // The admin account is created only if its address is still free, so reruns against
            // the same database reuse it.
            if (browser.Get("/Home/checkEmail?email=Admin@movies.example").Body == "true") SignUp("Admin@movies.example");
            Assert.Contains("action=\"/Home/Movie\"", browser.Post("/Home/signin", "Email", "Admin@movies.example", "Password", "pw").Body);
            Assert.Equal("/Movies/option", browser.Post("/Home/Movie").Location);
            Assert.Equal("/Actors/option", browser.Post("/Home/Actor").Location);
        }

        [Fact]
        public void MoviesAreAddedFoundUpdatedAndDeleted()
        {
            string name = SiteFixture.Unique("Film");
            Assert.Equal(200, browser.Get("/Movies/option").Status);
            Assert.Contains("action=\"/Movies/MovieAdd\"", browser.Post("/Movies/Add").Body);
            Assert.Contains("Added " + name, browser.Post("/Movies/MovieAdd", "name", name, "Year", "1975", "director", "S", "producer", "Z", "Actors", "R",
                "Budget", "9", "Revenue", "470", "Music", "J", "image", "/Images/j.png", "trailor", "t").Body);
            Assert.Contains("\"Name\":\"" + name + "\",\"Year\":\"1975\"", browser.Get("/Home/searchMovie?name=" + name).Body);
            Assert.Contains("value=\"" + name + "\"", browser.Post("/Movies/upd", "name", name).Body);
            Assert.Contains("src=\"/Images/k.png\"", browser.Post("/Movies/upd1", "n", name, "image", "/Images/k.png").Body);
            Assert.Contains("action=\"/Movies/Add\"", browser.Post("/Movies/updated").Body);
            Assert.Contains("action=\"/Movies/Add\"", browser.Post("/Movies/added").Body);
            // Deleting a name that matches nothing still reports "Deleted"; the next search shows
            // the movie is still there.
            Assert.Contains("Deleted", browser.Post("/Movies/Delete", "name", name + "x").Body);
            Assert.Contains(name, browser.Get("/Home/searchMovie?name=" + name).Body);
            Assert.Contains("Deleted", browser.Post("/Movies/Delete", "name", name).Body);
            // An empty body means the search found no movie.
            Assert.Equal("", browser.Get("/Home/searchMovie?name=" + name).Body);
        }

        [Fact]
        public void ActorsAreAddedUpdatedAndDeleted()
        {
            string name = SiteFixture.Unique("Star");
            Assert.Equal(200, browser.Get("/Actors/option").Status);
            Assert.Contains("action=\"/Actors/ActorAdd\"", browser.Post("/Actors/Add").Body);
            Assert.Contains("Added " + name, browser.Post("/Actors/ActorAdd", "name", name, "DateOfBirth_Day", "1", "DateOfBirth_Month", "2", "DateOfBirth_Year", "1924",
                "image", "/Images/r.png", "sex", "Male", "fm", "Jaws", "awards", "none", "country", "US").Body);
            // Sql returns the selected columns joined by a bar; the date fields 1, 2, 1924 are
            // stored as "1-2-1924".
            Assert.Equal("1-2-1924|Jaws", SiteFixture.Sql("database1", "SELECT DOB, Famous_Movies FROM Actors WHERE Name = '" + name + "'"));
            Assert.Contains("src=\"/Images/r.png\"", browser.Post("/Actors/upd", "name", name).Body);
            Assert.Contains("src=\"/Images/q.png\"", browser.Post("/Actors/upd1", "n", name, "image", "/Images/q.png").Body);
            Assert.Contains("action=\"/Actors/Add\"", browser.Post("/Actors/updated").Body);
            Assert.Contains("Deleted", browser.Post("/Actors/Delete", "name", name).Body);
            // An empty result means no row with that name remains.
            Assert.Equal("", SiteFixture.Sql("database1", "SELECT Id FROM Actors WHERE Name = '" + name + "'"));
        }
    }
}
