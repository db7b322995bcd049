/*
 * End-to-end checks of the store part of the site, which keeps its data in the database2 file.
 * Customers go through sign-up, login and their order page; the admin logs in, then adds, updates
 * and deletes products and delivers orders. Order writes a pending Orders row straight into the
 * database, since no screen used here creates one, and gives back its Id for the cancel, order and
 * deliver links.
 */
using System.Text;
using Xunit;

namespace EADProject.Tests
{
    [Collection("site")]
    public class StoreTests
    {
        private readonly Browser browser;

        public StoreTests(SiteFixture site)
        {
            browser = new Browser(site.BaseUrl);
        }

        private string Order(string customer, string product)
        {
            // Quantity, price and total are fixed at 1, 50 and 50; the product name is unique, so
            // the select finds only this row.
            SiteFixture.Sql("database2", "INSERT INTO Orders (CustomerName, ProductName, Quantity, Price, TotalBill, Status) VALUES ('" + customer + "', '" + product + "', '1', '50', '50', 'pending')");
            return SiteFixture.Sql("database2", "SELECT Id FROM Orders WHERE ProductName = '" + product + "'");
        }

        [Fact]
        public void CustomerSignsUpLogsInAndHandlesOrders()
        {
            string name = SiteFixture.Unique("cust");
            Assert.Equal(200, browser.Get("/Customer/SignUp").Status);
            // Answers false while the name is free and true once taken.
            Assert.Equal("false", browser.Get("/Customer/CheckUserName?UserName=" + name).Body);
            Assert.StartsWith("/?msg=" + name, browser.Post("/Customer/register", "CustomerName", name, "Password", "pw", "Email", "c@example.org", "Gender", "F", "Country", "PK", "Address", "here", "PaymentMethod", "cash").Location);
            Assert.Equal("true", browser.Get("/Customer/CheckUserName?UserName=" + name).Body);
            // The password posted in capitals is refused, so the comparison is case-sensitive.
            Assert.Equal("/Home/Index", browser.Post("/Customer/Verification", "CustomerName", name, "Password", "PW").Location);
            Assert.Equal("/Customer/CustomerIndex", browser.Post("/Customer/Verification", "CustomerName", name, "Password", "pw").Location);
            string keep = SiteFixture.Unique("hat"), drop = SiteFixture.Unique("scarf");
            string keepId = Order(name, keep), dropId = Order(name, drop);
            string page = browser.Get("/Customer/CustomerIndex").Body;
            Assert.Contains("Welcome " + name, page);
            Assert.Contains("/Customer/CancelProduct?id=" + dropId, page);
            // Cancelling deletes the order row, as the empty query result below shows, while
            // OrderProduct sets the kept one's status to Ordered.
            Assert.Equal("/Customer/CustomerIndex", browser.Get("/Customer/CancelProduct?id=" + dropId).Location);
            browser.Get("/Customer/OrderProduct?id=" + keepId);
            Assert.Equal("", SiteFixture.Sql("database2", "SELECT Id FROM Orders WHERE Id = " + dropId));
            Assert.Equal("Ordered", SiteFixture.Sql("database2", "SELECT Status FROM Orders WHERE Id = " + keepId));
            Assert.Equal(200, browser.Get("/Customer/SignOut").Status);
        }

        [Fact]
        public void WrongLoginsLandOnTheHomePage()
        {
            Assert.Equal("/Home/Index", browser.Post("/Customer/Verification", "CustomerName", SiteFixture.Unique("nobody"), "Password", "pw").Location);
            string location = browser.Post("/Admin/Verification", "AdminName", "albevio", "password", "wrong").Location;
            // The failure message goes to the home page in the query string, URL-encoded including
            // its trailing spaces.
            Assert.Equal("/?msg=INVALID%20NAME%20OR%20PASSWORD%21%21%21%20%20%20", location);
            Assert.Contains("INVALID NAME OR PASSWORD", browser.Get(location).Body);
        }

        [Fact]
        public void AdminManagesProductsAndDeliversOrders()
        {
            // Without an admin login the admin page redirects to the site root.
            Assert.Equal("/", browser.Get("/Admin/AdminIndex").Location);
            Assert.Equal("/Admin/AdminIndex", browser.Post("/Admin/Verification", "AdminName", "albevio", "password", "<admin-password>").Location);
            string name = SiteFixture.Unique("shawl");
            Assert.Equal(200, browser.Get("/Admin/AddProduct").Status);
            var photo = Encoding.ASCII.GetBytes("\x89PNG small");
            // The client file name carries a shots/ folder, yet the image is served from
            // /Content/Images under the bare file name.
            Assert.Equal("/Admin/AdminIndex", browser.PostFile("/Admin/Add", "photo", "shots/" + name + ".png", photo, "ProductName", name, "Quantity", "3", "Price", "50", "MorW", "W").Location);
            Assert.Contains("<td>" + name + "</td><td>3</td><td>50</td><td>W</td><td><img src=\"/Content/Images/" + name + ".png\"", browser.Get("/Admin/AdminIndex").Body);
            Assert.Equal(200, browser.Get("/Content/Images/" + name + ".png").Status);
            Assert.Equal("true", browser.Get("/Admin/CheckProductName?ProductName=" + name).Body);
            // An existing name redirects to the update form with the name in msg; an unknown one
            // redirects to a page saying it does not exist.
            Assert.Equal("/Admin/UpdateProduct?msg=" + name, browser.Post("/Admin/Upd", "ProductName", name).Location);
            Assert.Contains("Product does not exist", browser.Get(browser.Post("/Admin/Upd", "ProductName", name + "x").Location).Body);
            Assert.Contains("value=\"" + name + "\"", browser.Get("/Admin/UpdateProduct?msg=" + name).Body);
            browser.PostFile("/Admin/updateItem", "photo", name + "-2.png", photo, "ProductName", name, "Quantity", "9", "Price", "60", "MorW", "M");
            // The stored path keeps the ~/ prefix, and the new upload replaces the image name as
            // well as quantity, price and MorW.
            Assert.Equal("9|60|M|~/Content/Images/" + name + "-2.png", SiteFixture.Sql("database2", "SELECT Quantity, Price, MorW, Path FROM Products WHERE ProductName = '" + name + "'"));
            string orderId = Order("someone", name);
            Assert.Contains("/Admin/DeliverProduct?id=" + orderId, browser.Get("/Admin/AllOrders").Body);
            // Delivering redirects to the order list and sets the status to delivered.
            Assert.Equal("/Admin/AllOrders", browser.Get("/Admin/DeliverProduct?id=" + orderId).Location);
            Assert.Equal("delivered", SiteFixture.Sql("database2", "SELECT Status FROM Orders WHERE Id = " + orderId));
            Assert.Equal("/Admin/AdminIndex", browser.Post("/Admin/Delete", "ProductName", name).Location);
            Assert.Equal("false", browser.Get("/Admin/CheckProductName?ProductName=" + name).Body);
            // Deleting the same name again finds nothing and leads to the not-exist message.
            Assert.Contains("Product does not exist", browser.Get(browser.Post("/Admin/Delete", "ProductName", name).Location).Body);
            Assert.Equal("/Home/Index", browser.Get("/Admin/SignOut").Location);
        }
    }
}
