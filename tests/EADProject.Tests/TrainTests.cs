/*
 * End-to-end checks of the train part of the site: registration, reservations and their limits,
 * comments, and the admin's user, timing and fare screens. NewUser registers a unique rider with
 * password pw without logging in, LogIn logs a given Browser in so a second session can act as
 * another user, and AdminLogIn logs the class's own session in as admin. Reserve books a fixed
 * Lahore to Karachi trip for a named user and gives back the page text, which tests search for the
 * success message. Timing and fare tests use the unique train name as the destination too, so
 * their routes never clash with other rows.
 */
using Xunit;

namespace EADProject.Tests
{
    [Collection("site")]
    public class TrainTests
    {
        private readonly Browser browser;
        private readonly SiteFixture site;

        public TrainTests(SiteFixture site)
        {
            this.site = site;
            browser = new Browser(site.BaseUrl);
        }

        private string NewUser()
        {
            string name = SiteFixture.Unique("rider");
            // The Register answer is not checked; later logins by this name succeed, so the
            // account is made.
            browser.Post("/Home/Register", "uname", name, "pass", "pw", "email", "r@example.org", "cnic", "42");
            return name;
        }

        /// <summary>
        /// Takes the Browser to log in, so a test can hold two sessions as different users.
        /// </summary>
        private void LogIn(Browser who, string name)
        {
            Assert.Equal("true", who.Post("/Home/Login", "UNAME", name, "PASS", "pw").Body);
        }

        private void AdminLogIn()
        {
            browser.Post("/Admin/Verification", "AdminName", "albevio", "password", "<admin-password>");
        }

        private string Reserve(string user, string tickets)
        {
            // Reservations name the user in the form rather than relying on a login; the trip
            // details never change.
            return browser.Post("/Reservation/ReservationView", "From", "Lahore", "To", "Karachi", "DepartureDate", "2027-01-05",
                "TrainName", "Green", "Class", "AC", "NoOfTickets", tickets, "Username", user, "ContactNo", "0300").Body;
        }

        [Fact]
        public void HomeChecksNamesAndLogsOut()
        {
            string name = NewUser();
            Assert.Equal("true", browser.Get("/Home/CheckUsernameExistance?uname=" + name).Body);
            Assert.Equal("false", browser.Get("/Home/CheckUsernameExistance?uname=" + SiteFixture.Unique("none")).Body);
            Assert.Equal("/", browser.Get("/Home/Logout").Location);
        }

        [Fact]
        public void ReservationIsMadeOnlyForAUserAndAtMostTwentyTickets()
        {
            string name = NewUser();
            // 20 tickets are accepted and 21 refused, and a name with no account is refused too.
            Assert.Contains("Reservation Successfull", Reserve(name, "20"));
            Assert.DoesNotContain("Reservation Successfull", Reserve(name, "21"));
            Assert.DoesNotContain("Reservation Successfull", Reserve(SiteFixture.Unique("ghost"), "2"));
        }

        [Fact]
        public void CancellingTakesTicketsOffButNeverMoreThanBooked()
        {
            string name = NewUser();
            Reserve(name, "5");
            // Cancelling 6 of 5 booked tickets is refused; cancelling 2 succeeds and leaves 5 - 2
            // = 3 shown in the list.
            Assert.DoesNotContain("Reservation Updated", browser.Post("/Reservation/CancelReservationView", "Username", name, "ContactNo", "0300", "NoOfTickets", "6").Body);
            Assert.Contains("Reservation Updated", browser.Post("/Reservation/CancelReservationView", "Username", name, "ContactNo", "0300", "NoOfTickets", "2").Body);
            LogIn(browser, name);
            Assert.Contains("<td>3</td>", browser.Get("/Users/ShowReservations").Body);
        }

        [Fact]
        public void UserSeesAndDeletesOwnReservationsAndComments()
        {
            string name = NewUser();
            Reserve(name, "4");
            browser.Post("/Comment/CommentView", "Name", name, "Email", "r@example.org", "Comment1", "on time");
            LogIn(browser, name);
            Assert.Equal(200, browser.Get("/Users/MyReservationsView").Status);
            Assert.Equal(200, browser.Get("/Users/MyCommentsView").Status);
            // The comment was posted under a registered name, so it is marked Yes.
            Assert.Contains("<td>on time</td><td>Yes</td>", browser.Get("/Users/ShowComments").Body);
            string list = browser.Get("/Users/ShowReservations").Body;
            // The marker name="id" value=" is 17 characters long, so the text after it up to the
            // next quote is the reservation's id.
            string id = list.Substring(list.IndexOf("name=\"id\" value=\"") + 17).Split('"')[0];
            var other = new Browser(site.BaseUrl);
            LogIn(other, NewUser());
            // Another logged-in user cannot delete this reservation, and a GET of the delete
            // action finds no route; only the owner's POST answers true.
            Assert.Equal("false", other.Post("/Users/DeleteReservation", "id", id).Body);
            Assert.Equal(404, browser.Get("/Users/DeleteReservation?id=" + id).Status);
            Assert.Equal("true", browser.Post("/Users/DeleteReservation", "id", id).Body);
            Assert.DoesNotContain("DeleteReservation", browser.Get("/Users/ShowReservations").Body);
        }

        [Fact]
        public void CommentFromANonUserIsMarkedNoAndAdminDeletesIt()
        {
            string name = SiteFixture.Unique("guest");
            Assert.Equal(200, browser.Post("/Comment/CommentView", "Name", name, "Email", "g@example.org", "Comment1", "late").Status);
            // A name with no account gives a comment marked No, listed on the admin comments page
            // before any admin login.
            Assert.Contains("<td>" + name + "</td><td>g@example.org</td><td>late</td><td>No</td>", browser.Get("/Admin/AdminCommentsView").Body);
            AdminLogIn();
            Assert.Equal("true", browser.Get("/Admin/DeleteComment?name=" + name).Body);
            Assert.DoesNotContain(name, browser.Get("/Admin/AdminCommentsView").Body);
        }

        [Fact]
        public void AdminListsAndDeletesUsers()
        {
            string name = NewUser();
            Assert.Contains(name, browser.Get("/Admin/AdminUsersView").Body);
            // Deleting answers false before the admin login, true once, then false again as the
            // user is gone.
            Assert.Equal("false", browser.Get("/Admin/DeleteUser?name=" + name).Body);
            AdminLogIn();
            Assert.Equal("true", browser.Get("/Admin/DeleteUser?name=" + name).Body);
            Assert.Equal("false", browser.Get("/Admin/DeleteUser?name=" + name).Body);
        }

        [Fact]
        public void AdminEntersTimingsThatTravellersSee()
        {
            string train = SiteFixture.Unique("T");
            // The train name doubles as the destination, so this route belongs to this test alone;
            // Substring(1) drops the leading & to make a query string.
            string route = "&from=Multan&to=" + train;
            AdminLogIn();
            browser.Post("/Admin/SetUpdatedTimings", "tname", train, "from", "Multan", "to", train, "departure", "08:00", "arrival", "20:00", "duration", "12h");
            browser.Post("/Admin/SetUpdatedTimings", "tname", train, "from", "Multan", "to", train, "departure", "09:00", "arrival", "21:00", "duration", "12h");
            string list = browser.Get("/Admin/GetTimingsList?" + route.Substring(1)).Body;
            Assert.Contains("\"Departure\":\"09:00\"", list);
            // Posting timings for the same train and route again replaces the earlier ones, so
            // 08:00 is gone.
            Assert.DoesNotContain("08:00", list);
            Assert.Contains("value=\"21:00\"", browser.Get("/Admin/UpdateTimingsView?tname=" + train + route).Body);
            Assert.Contains("\"Arrival\":\"21:00\"", browser.Get("/Timings/GetTimingsList?tName=" + train).Body);
            Assert.Equal("true", browser.Get("/Admin/DeleteTimings?tname=" + train + route).Body);
            // After deletion the traveller's list for the train is an empty JSON array.
            Assert.Equal("[]", browser.Get("/Timings/GetTimingsList?tName=" + train).Body);
        }

        [Fact]
        public void AdminEntersFaresThatTravellersSee()
        {
            string train = SiteFixture.Unique("F");
            string route = "&from=Quetta&to=" + train + "&Class=AC";
            AdminLogIn();
            browser.Post("/Admin/SetUpdatedFares", "tname", train, "from", "Quetta", "to", train, "class", "AC", "fare", "900");
            browser.Post("/Admin/SetUpdatedFares", "tname", train, "from", "Quetta", "to", train, "class", "AC", "fare", "1500");
            // The 1500 fare replaced the 900 one and is the last property of the list's last
            // entry.
            Assert.Contains("\"Fare1\":1500}]", browser.Get("/Admin/GetFaresList?" + route.Substring(1)).Body);
            Assert.Contains("value=\"1500\"", browser.Get("/Admin/UpdateFaresView?tname=" + train + route).Body);
            Assert.Contains("\"Fare1\":1500", browser.Get("/Fares/GetList?from=Quetta&to=" + train + "&tName=" + train + "&tclass=AC").Body);
            // Fares are kept per class, so the same route in Economy has none.
            Assert.Equal("[]", browser.Get("/Fares/GetList?from=Quetta&to=" + train + "&tName=" + train + "&tclass=Economy").Body);
            Assert.Equal("true", browser.Get("/Admin/DeleteFares?tname=" + train + route).Body);
            // A second delete of the same fare finds nothing and answers false.
            Assert.Equal("false", browser.Get("/Admin/DeleteFares?tname=" + train + route).Body);
        }

        [Fact]
        public void PagesOfTheTrainPartAnswer()
        {
            foreach (string page in new[] { "Timings/TimingsView", "Fares/FaresView", "Reservation/ReservationView", "Reservation/CancelReservationView",
                "Comment/CommentView", "Others/SaloonView", "Others/ReservationCriteriaView", "Others/AboutUsView", "Others/BookingOfficesView",
                "Others/RefundPolicyView", "Others/ContactView", "Admin/DashboardView", "Admin/TableView", "Admin/AdminTimingsView", "Admin/AdminFaresView" })
            {
                // Each page must answer 200 to this session, which has no login.
                Assert.Equal(200, browser.Get("/" + page).Status);
            }
        }
    }
}
