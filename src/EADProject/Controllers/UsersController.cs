/*
 * Shows the logged-in user's reservations and comments and deletes their reservations, finding the
 * user through Session["username"] set at login.
 */
using EADProject.Models.Users;
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;

namespace EADProject.Controllers
{
    public class UsersController : Controller
    {
        private IprUser ipr;
        public UsersController(IprUser obj)
        {
            ipr = obj;
        }
        //
        // GET: /Users/

        public ActionResult MyReservationsView()
        {
            return View();
        }

        public ActionResult ShowReservations()
        {
            // Convert.ToString turns a missing session value into an empty string rather than
            // null.
            System.Collections.Generic.List<EADProject.Models.Reservation> resList = ipr.GetMyReservations(Convert.ToString(Session["username"]));

            return View(resList);
        }

        public ActionResult MyCommentsView()
        {
            return View();
        }
        public ActionResult ShowComments()
        {
            List<EADProject.Models.Comment> c = ipr.GetMyComments(Convert.ToString(Session["username"]));

            return View(c);
        }

        [HttpPost]
        public JsonResult DeleteReservation(int id)
        {

            bool check = false;

            // The id is deleted only if it is among the current user's own reservations; for
            // example, an id of 7 that the user does not hold returns false without
            // DeleteReservation being called.
            if (ipr.GetMyReservations(Convert.ToString(Session["username"])).Exists(r => r.Id == id))
                check = ipr.DeleteReservation(id);
            return Json(check, JsonRequestBehavior.AllowGet);

        }


    }
}
