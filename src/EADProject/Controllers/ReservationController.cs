/*
 * Books and cancels train tickets through IprReservation, showing a message in ViewBag.x when an
 * operation succeeds.
 */
using EADProject.Models;
using EADProject.Models.Reservations;
using System;
using System.Web;
using System.Web.Mvc;

namespace EADProject.Controllers
{
    public class ReservationController : Controller
    {
        private IprReservation ipr;
        public ReservationController(IprReservation obj)
        {
            ipr = obj;
        }
        // GET: Reservation
        public ActionResult ReservationView(Reservation r)
        {
            // The checks stop at the first failure: the user must exist and NoOfTickets must parse
            // to a number from 1 to 20, so "5" is booked while "0", "21" or "abc" only redisplay
            // the form.
            if (r.Username != null && r.NoOfTickets != null && ipr.validateUser(r.Username) && int.TryParse(r.NoOfTickets, out int n) && n > 0 && n <= 20)
            {
                ipr.addReservation(r);
                ViewBag.x = "Reservation Successfull...";
            }
            return View();
        }

        public ActionResult CancelReservationView()
        {
            String Username, NoOfTickets, Contact;
            Username = Request["Username"];
            NoOfTickets = Request["NoOfTickets"];
            Contact = Request["ContactNo"];

            // Username, contact number and ticket count are read from the request and passed on
            // unchecked; the message appears only when cancelTickets returns true.
            bool check = ipr.cancelTickets(Username, Contact, NoOfTickets);

            if (check)
            {
                ViewBag.x = "Reservation Updated....:-)";
            }

            return View();
        }
    }
}
