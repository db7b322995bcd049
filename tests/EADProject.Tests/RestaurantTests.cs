/*
 * End-to-end checks of the restaurant part of the site, which keeps its data in the database1
 * file. SignUpAndLogin goes through the real sign-up and login screens and gives back the
 * customer's CId, while Order writes Orders rows straight into the database, as no screen used
 * here creates them. Tests then drive the cart and checkout screens through one Browser session
 * and confirm both the pages and the rows left in the database.
 */
using Xunit;

namespace EADProject.Tests
{
    [Collection("site")]
    public class RestaurantTests
    {
        private readonly Browser browser;

        public RestaurantTests(SiteFixture site)
        {
            browser = new Browser(site.BaseUrl);
        }

        private string SignUpAndLogin(string name)
        {
            // Sign-up's answer is not checked here; the login that follows must redirect to
            // ViewAllDishes, which proves the account exists.
            browser.Post("/User/signupcheck", "username", name, "password", "pw", "email", name + "@example.org", "calendar", "1990-05-01", "gender_select", "Female");
            Assert.Equal("/Home/ViewAllDishes", browser.Post("/User/Login", "login-name", name, "login-password", "pw").Location);
            // The CId is read from the database so orders can be inserted against it.
            return SiteFixture.Sql("database1", "SELECT CId FROM Customers WHERE username = '" + name + "'");
        }

        private static string Order(string customerId, string dish, int amount)
        {
            // DPId is always 1 and quantity 1; the dish name is unique per call, so the following
            // select finds exactly the inserted row.
            SiteFixture.Sql("database1", "INSERT INTO Orders (CId, DPId, Amount, quantity, name) VALUES (" + customerId + ", 1, " + amount + ", 1, '" + dish + "')");
            return SiteFixture.Sql("database1", "SELECT OId FROM Orders WHERE name = '" + dish + "'");
        }

        [Fact]
        public void CustomerSignsUpAndLogsInOnlyWithTheRightPassword()
        {
            string name = SiteFixture.Unique("diner");
            // This check is keyed on email and answers true while the address is free, then false
            // once an account uses it.
            Assert.Equal("true", browser.Get("/User/CheckUserName?email=" + name + "@example.org").Body);
            Assert.Equal("/User/Login", browser.Post("/User/signupcheck", "username", name, "password", "pw", "email", name + "@example.org", "calendar", "1990-05-01", "gender_select", "Female").Location);
            Assert.Equal("false", browser.Get("/User/CheckUserName?email=" + name + "@example.org").Body);
            // substr keeps the first ten characters of dob, the date part, so the comparison holds
            // even if a time is stored after it.
            Assert.Equal("1990-05-01|Female", SiteFixture.Sql("database1", "SELECT substr(dob, 1, 10), gender FROM Customers WHERE username = '" + name + "'"));
            var wrong = browser.Post("/User/Login", "login-name", name, "login-password", "bad");
            // A wrong password gives no redirect; the login form is shown again, recognised by its
            // password field.
            Assert.Equal(200, wrong.Status);
            Assert.Contains("name=\"login-password\"", wrong.Body);
            Assert.Equal("/Home/ViewAllDishes", browser.Post("/User/Login", "login-name", name, "login-password", "pw").Location);
        }

        [Fact]
        public void AdminAndCustomerSeeAndSearchTheDishes()
        {
            string dish = SiteFixture.Unique("Korma");
            SiteFixture.Sql("database1", "INSERT INTO DishProducts (Name, Price, category, Region, Imagepath) VALUES ('" + dish + "', 450, 'Curry', 'Punjab', '/Images/k.png')");
            string admin = SiteFixture.Unique("chef");
            SiteFixture.Sql("database1", "INSERT INTO Admins (username, password) VALUES ('" + admin + "', 'pw')");
            // Admins log in on the same /User/Login form as customers but are sent to the admin
            // dish list.
            Assert.Equal("/Admin/view_all_dishes", browser.Post("/User/Login", "login-name", admin, "login-password", "pw").Location);
            string row = "<td>" + dish + "</td><td>450</td><td>Curry</td><td>Punjab</td><td><img src=\"/Images/k.png\"";
            Assert.Contains(row, browser.Get("/Admin/view_all_dishes").Body);
            Assert.Contains(row, browser.Get("/Home/ViewAllDishes").Body);
            Assert.Equal(200, browser.Get("/User/search").Status);
            // Unique("Korma") starts with Korma, so Substring(3) drops Kor and searches from "ma"
            // onward; a hit proves search2 matches part of a name.
            Assert.Contains("<td>" + dish + "</td>", browser.Get("/User/search2?search=" + dish.Substring(3)).Body);
            Assert.DoesNotContain(dish, browser.Get("/User/search2?search=" + dish + "zz").Body);
            // search3 answers JSON in which the dish's Name property appears.
            Assert.Contains("\"Name\":\"" + dish + "\",", browser.Get("/User/search3?userName=" + dish).Body);
        }

        [Fact]
        public void CartHoldsTheCustomersOwnOrdersAndCheckoutTotalsThem()
        {
            // Both accounts log in on the same Browser, so the session ends up as "me", the second
            // login.
            string other = SignUpAndLogin(SiteFixture.Unique("other"));
            string me = SignUpAndLogin(SiteFixture.Unique("diner"));
            string soup = Order(me, SiteFixture.Unique("soup"), 300), tea = Order(me, SiteFixture.Unique("tea"), 120);
            string theirs = Order(other, SiteFixture.Unique("cake"), 999);
            Assert.Equal(200, browser.Get("/Cart/Index").Status);
            string cart = browser.Get("/Cart/Add_to_cart").Body;
            Assert.Contains("/Cart/removedishfromcart?id=" + soup, cart);
            Assert.DoesNotContain("/Cart/removedishfromcart?id=" + theirs, cart);
            // Removing another customer's order still redirects to the cart, but the next checks
            // show that row kept with its owner.
            Assert.Equal("/Cart/Add_to_cart", browser.Get("/Cart/removedishfromcart?id=" + theirs).Location);
            browser.Get("/Cart/removedishfromcart?id=" + tea);
            Assert.Equal(other, SiteFixture.Sql("database1", "SELECT CId FROM Orders WHERE OId = " + theirs));
            // An empty answer means no row: the customer's own tea order was deleted.
            Assert.Equal("", SiteFixture.Sql("database1", "SELECT CId FROM Orders WHERE OId = " + tea));
            // Only soup (300) remains in the cart; the second checkout shows 0, so checking out
            // clears it.
            Assert.Contains("your total is 300", browser.Get("/Cart/checkout").Body);
            Assert.Contains("your total is 0", browser.Get("/Cart/checkout").Body);
            // The recorded total comes back as 300.0, so the amount is stored as a real number.
            Assert.Equal("300.0", SiteFixture.Sql("database1", "SELECT Amount FROM OrderDetails WHERE CId = " + me));
            Assert.Contains("<td>300</td>", browser.Get("/Cart/viewcustomerorders").Body);
            Order(me, SiteFixture.Unique("lassi"), 80);
            // The lassi order is left pending at logout; the following queries show logout removes
            // all of this customer's orders but not the other customer's.
            Assert.Equal("/", browser.Get("/User/logout").Location);
            Assert.Equal("", SiteFixture.Sql("database1", "SELECT OId FROM Orders WHERE CId = " + me));
            Assert.Equal(other, SiteFixture.Sql("database1", "SELECT CId FROM Orders WHERE OId = " + theirs));
        }
    }
}
