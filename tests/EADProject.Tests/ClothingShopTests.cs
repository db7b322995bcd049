/*
 * End-to-end checks of the clothing shop part of the site, driven over HTTP through a
 * cookie-keeping Browser against the one running site that SiteFixture starts. Products are
 * created through the admin upload form by Add, which then reads back the new row's Id with
 * SiteFixture.Sql so later requests can refer to it. Every name comes from SiteFixture.Unique, so
 * tests that share the site and its database files do not see each other's rows. Assertions look
 * for exact HTML fragments, redirect targets and database contents rather than whole pages.
 */
using System.IO;
using System.Text;
using Xunit;

namespace EADProject.Tests
{
    [Collection("site")]
    public class ClothingShopTests
    {
        /// <summary>
        /// Upload payload for every file field; the tests check only where a file lands and what
        /// name is stored, never these bytes.
        /// </summary>
        private static readonly byte[] Png = Encoding.ASCII.GetBytes("\x89PNG\r\n\x1a\nsmall image");
        private readonly Browser browser;

        public ClothingShopTests(SiteFixture site)
        {
            // Each test class instance gets its own Browser, so cookies and any login do not leak
            // between test methods.
            browser = new Browser(site.BaseUrl);
        }

        /// <summary>
        /// Path on disk where the shop writes uploaded product images, under the repository root
        /// that SiteFixture finds.
        /// </summary>
        private static string Images(string file)
        {
            return Path.Combine(SiteFixture.Root, "src/EADProject/Images", file);
        }

        /// <summary>Adds a product through the admin form and gives its id.</summary>
        private string Add(string action, string table, string name, string price, string image)
        {
            // The form's file field really is named Imges; a successful add must answer with a
            // redirect to /Product/Menu, which is checked before the row is looked up.
            Assert.Equal("/Product/Menu", browser.PostFile("/Product/" + action, "Imges", image, Png, "Name", name, "Price", price).Location);
            // Names are unique per call, so the query yields one Id; SiteFixture.Sql returns it as
            // text, as it will be used in URLs and form fields.
            return SiteFixture.Sql("clothing", "SELECT Id FROM " + table + " WHERE Name = '" + name + "'");
        }

        [Fact]
        public void SignUpLogsInAndTakesTheName()
        {
            string name = SiteFixture.Unique("shopper");
            // Check answers false while the name is free and true once it is taken, so the pair of
            // asserts around the sign-up shows the account was created.
            Assert.Equal("false", browser.Get("/Signup/Check?Uname=" + name).Body);
            Assert.Equal("/Home/Home1", browser.Post("/Signup/getSignup", "username", name, "password", "pw").Location);
            Assert.Equal("true", browser.Get("/Signup/Check?Uname=" + name).Body);
        }

        [Fact]
        public void SignInSendsAdminUserAndStrangerTheirWays()
        {
            string name = SiteFixture.Unique("shopper");
            browser.Post("/Signup/getSignup", "username", name, "password", "pw");
            // The built-in Admin/admin credentials go to the product menu, an ordinary user goes
            // to Home1, and a wrong password gets no redirect but a page carrying the error text.
            Assert.Equal("/Product/Menu", browser.Post("/Signin/getSignin", "username", "Admin", "password", "admin").Location);
            Assert.Equal("/Home/Home1", browser.Post("/Signin/getSignin", "username", name, "password", "pw").Location);
            Assert.Contains("Wrong username or password", browser.Post("/Signin/getSignin", "username", name, "password", "bad").Body);
        }

        [Fact]
        public void ShopPagesAnswer()
        {
            foreach (string page in new[] { "Signup/Signup", "Signin/SignIn", "Home/Home1", "Home/Cloth", "Home/Shoes", "Home/Accessories", "Home/Cart",
                "Home/Service", "Home/Contact", "Home/Footer", "Home/HairStyle", "Home/Support", "Home/Landelio", "AboutUS/AboutUS", "Detail/Index",
                "Product/Menu", "Product/AddProduct", "Product/AddClothes", "Product/AddShoes", "Product/AddAccessories", "Product/DeleteProduct", "Product/UpdateProduct" })
            {
                // A fresh session with no login, so every listed page must answer 200 to an
                // anonymous visitor.
                Assert.Equal(200, browser.Get("/" + page).Status);
            }
        }

        [Fact]
        public void ShoppersBrowseAndSearchEachKind()
        {
            // Each row holds: add action, table name, list page, cart action on OrderController,
            // controller whose Check searches that kind.
            foreach (var kind in new[] { new[] { "AddClothe", "Clohtes", "Clothing/Clothing", "AddtoCartC", "Clothing" },
                new[] { "AddShoes", "Shoes", "MenShoes/MenShoes", "AddtoCartS", "MenShoes" }, new[] { "AddAccessories", "Accessories", "MenAccessories/MenAccessories", "AddtoCartA", "MenAccessories" } })
            {
                string name = SiteFixture.Unique("item");
                string id = Add(kind[0], kind[1], name, "100", name + ".png");
                string list = browser.Get("/" + kind[2]).Body;
                Assert.Contains("<td>" + name + "</td><td>100</td><td><img src=\"/Images/" + name + ".png\"", list);
                Assert.Contains("action=\"/Order/" + kind[3] + "\" method=\"post\"><input type=\"hidden\" name=\"pid\" value=\"" + id + "\"", list);
                // Search is exact: the stored name answers true, while the same name with an extra
                // x answers false.
                Assert.Equal("true", browser.Get("/" + kind[4] + "/Check?searchva=" + name).Body);
                Assert.Equal("false", browser.Get("/" + kind[4] + "/Check?searchva=" + name + "x").Body);
            }
        }

        [Fact]
        public void BillTotalsTheCartAndLogoutEmptiesIt()
        {
            string user = SiteFixture.Unique("buyer");
            // The same name signs up twice with different passwords; the order is later expected
            // under the account whose password is pw.
            browser.Post("/Signup/getSignup", "username", user, "password", "other");
            browser.Post("/Signup/getSignup", "username", user, "password", "pw");
            string shirt = SiteFixture.Unique("shirt"), boot = SiteFixture.Unique("boot"), belt = SiteFixture.Unique("belt");
            // Add runs first inside the argument, so its product id is what gets posted as pid;
            // adding to the cart redirects back to the kind's list page.
            Assert.Equal("/Clothing/Clothing", browser.Post("/Order/AddtoCartC", "pid", Add("AddClothe", "Clohtes", shirt, "1200", "a.png")).Location);
            browser.Post("/Order/AddtoCartS", "pid", Add("AddShoes", "Shoes", boot, "800", "b.png"));
            browser.Post("/Order/AddtoCartA", "pid", Add("AddAccessories", "Accessories", belt, "300", "c.png"));
            browser.Get("/Order/CheckOut");
            string checkout = browser.Get("/Order/CheckOut").Body;
            Assert.Contains("<td>" + boot + "</td><td>800</td>", checkout);
            // Counting pieces after splitting on <tr> gives rows plus one, so three cart items
            // give four pieces and a result of 3.
            Assert.Equal(3, checkout.Split(new[] { "<tr>" }, System.StringSplitOptions.None).Length - 1);
            // 1200 + 800 + 300 gives 2300; the second GenBill shows 0, so producing a bill also
            // empties the cart.
            Assert.Contains("Total: 2300", browser.Get("/Order/GenBill").Body);
            Assert.Contains("Total: 0", browser.Get("/Order/GenBill").Body);
            string userId = SiteFixture.Sql("clothing", "SELECT Id FROM Users WHERE username = '" + user + "' AND password = 'pw'");
            // sqlite3 joins columns with |, so the expected row is the comma-terminated item
            // names, the total, then the buyer's id; LIKE on the first item's name finds this
            // order's row.
            Assert.Equal(shirt + "," + boot + "," + belt + ",|2300|" + userId,
                SiteFixture.Sql("clothing", "SELECT Name, Price, UserId FROM OrderDetails WHERE Name LIKE '" + shirt + "%'"));
            Assert.Equal("/Home/Index", browser.Get("/Order/Logout").Location);
            // After logout the cart page lists no items at all.
            Assert.DoesNotContain("<td>", browser.Get("/Order/CheckOut").Body);
        }

        [Fact]
        public void AdminUpdatesKeepingOrReplacingTheImageThenDeletes()
        {
            string name = SiteFixture.Unique("coat");
            string id = Add("AddClothe", "Clohtes", name, "500", name + ".png");
            Assert.True(File.Exists(Images(name + ".png")));
            Assert.Contains("<td>" + name + "</td>", browser.Get("/Product/ShowClothes").Body);
            Assert.Contains("/Product/UpdateClohtes1?cid=" + id, browser.Get("/Product/UpdateClothes").Body);
            Assert.Contains("value=\"500\"", browser.Get("/Product/UpdateClohtes1?cid=" + id).Body);
            // A null file field makes PostFile send no file part, and the stored image name must
            // then stay as it was while the price changes to 550.
            Assert.Equal("/Product/UpdateClothes", browser.PostFile("/Product/CUpdateConfirm", null, null, null, "cid", id, "Name", name, "Price", "550").Location);
            Assert.Equal("550|" + name + ".png", SiteFixture.Sql("clothing", "SELECT Price, Images FROM Clohtes WHERE Id = " + id));
            browser.PostFile("/Product/CUpdateConfirm", "Images", name + "-new.png", Png, "cid", id, "Name", name, "Price", "600");
            Assert.Equal("600|" + name + "-new.png", SiteFixture.Sql("clothing", "SELECT Price, Images FROM Clohtes WHERE Id = " + id));
            // A .txt upload is neither written to the images folder nor recorded; price 600 is the
            // same as before, so the row must be unchanged.
            browser.PostFile("/Product/CUpdateConfirm", "Images", name + ".txt", Png, "cid", id, "Name", name, "Price", "600");
            Assert.False(File.Exists(Images(name + ".txt")));
            Assert.Equal("600|" + name + "-new.png", SiteFixture.Sql("clothing", "SELECT Price, Images FROM Clohtes WHERE Id = " + id));
            // Deletion is by product name (pname), not by id.
            Assert.Equal("/Product/DeleteClothes", browser.Post("/Product/DeleteClohtes", "pname", name).Location);
            Assert.DoesNotContain(name, browser.Get("/Product/DeleteClothes").Body);
        }

        [Fact]
        public void AdminUpdatesAndDeletesShoesAndAccessories()
        {
            // Each row holds: add action, table, update-confirm action, edit page, delete action,
            // delete page that the delete redirects to, show page, update list page.
            foreach (var kind in new[] { new[] { "AddShoes", "Shoes", "SUpdateConfirm", "UpdateShoes1", "DeleteShoe", "DeleteShoes", "ShowShoes", "UpdateShoes" },
                new[] { "AddAccessories", "Accessories", "AUpdateConfirm", "UpdateAccessories1", "DeleteAssery", "DeleteAccessories", "ShowAccessories", "UpdateAccessories" } })
            {
                string name = SiteFixture.Unique("gear");
                string id = Add(kind[0], kind[1], name, "70", name + ".png");
                Assert.Contains(name, browser.Get("/Product/" + kind[6]).Body);
                Assert.Contains("/Product/" + kind[3] + "?cid=" + id, browser.Get("/Product/" + kind[7]).Body);
                Assert.Contains("value=\"70\"", browser.Get("/Product/" + kind[3] + "?cid=" + id).Body);
                // No file part is sent, so the stored image name must survive the update, as the
                // next assert checks.
                browser.PostFile("/Product/" + kind[2], null, null, null, "cid", id, "Name", name, "Price", "75");
                Assert.Equal("75|" + name + ".png", SiteFixture.Sql("clothing", "SELECT Price, Images FROM " + kind[1] + " WHERE Id = " + id));
                Assert.Equal("/Product/" + kind[5], browser.Post("/Product/" + kind[4], "pname", name).Location);
                Assert.DoesNotContain(name, browser.Get("/Product/" + kind[5]).Body);
            }
        }

        [Fact]
        public void SaveStoresUploadedFiles()
        {
            string file = SiteFixture.Unique("doc") + ".txt";
            // The file field here is named files; any extension is accepted and the file is
            // written under src/EADProject/Files.
            Assert.Contains("Files uploaded", browser.PostFile("/Product/Save", "files", file, Png).Body);
            Assert.True(File.Exists(Path.Combine(SiteFixture.Root, "src/EADProject/Files", file)));
        }
    }
}
