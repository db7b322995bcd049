/*
 * Serves the admin pages that list and delete comments and users and that view, edit and delete
 * train timings and fares, mostly through the injected IprAdmin. The dish and product lists skip
 * IprAdmin and read entity contexts directly. Pages such as AdminTimingsView and AdminFaresView
 * render empty, and their data comes from the JSON actions. Each action that changes data first
 * checks Session["admin"]: JSON actions then return false, and form posts redirect to the home
 * page.
 */
using EADProject.Models;
using EADProject.Models.Admin;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace EADProject.Controllers
{
    public partial class AdminController : Controller
    {
        private IprAdmin ipr;
        public AdminController(IprAdmin obj, EadProject.Models.IAdminRepository product)
        {
            ipr = obj;
            // The second dependency is kept in repo.
            repo = product;
        }
        // GET: Admin
        public ActionResult DashboardView()
        {
            return View();
        }

        public ActionResult view_all_dishes()
        {
            // Each call creates a new context and loads every DishProducts row into a list for the
            // view.
            return View(new Database1Entities().DishProducts.ToList());
        }

        public ActionResult Index()
        {
            // Uses a different context type, Database1Entities2, to list all products.
            return View(new Database1Entities2().products.ToList());
        }

        public ActionResult TableView()
        {
            return View();
        }

        public ActionResult AdminCommentsView()
        {
            List<Comment> comm = ipr.getAllComments();

            return View(comm);
        }
        
        public JsonResult DeleteComment(String name)
        {
            // Without an admin session this returns false, the same value as a failed delete, so
            // the client cannot tell the two apart.
            if (Session["admin"] == null) return Json(false, JsonRequestBehavior.AllowGet);
            bool check = ipr.DeleteComment(name);

            return Json(check, JsonRequestBehavior.AllowGet);

        }

        public ActionResult AdminUsersView()
        {
            List<User> list = ipr.getAllUsers();

            return View(list);
        }

        public JsonResult DeleteUser(String name)
        {
            if (Session["admin"] == null) return Json(false, JsonRequestBehavior.AllowGet);
            bool check = ipr.DeleteUser(name);

            return Json(check, JsonRequestBehavior.AllowGet); 

        }

        public ActionResult AdminTimingsView()
        {
            return View();
        }

        public JsonResult GetTimingsList(String from,String to)
        {
            List<Timing> list = new List<Timing>();

            // Values read from Request replace the bound parameters, so a missing request field
            // makes the value null even if a parameter was bound.
            from = Request["from"];
            to = Request["to"];

            list = ipr.GetTimingsList(from,to);


            return Json(list, JsonRequestBehavior.AllowGet); 
        }

        public ActionResult UpdateTimingsView(String tname,String from,String to)
        {
            // The train name plus the from and to stations pick the timing record to edit.
            Timing t = ipr.GetTimingData(tname,from,to);

            return View(t);
        }

        public ActionResult SetUpdatedTimings()
        {
            if (Session["admin"] == null) return RedirectToAction("Index", "Home");
            String from, to, tname, departure, arrival, duration;

            // Each field is read by name from the request, and an absent field yields null.
            from = Request["from"];
            to = Request["to"];
            tname = Request["tname"];
            departure = Request["departure"];
            arrival = Request["arrival"];
            duration = Request["duration"];

            // The Timing is built from request values rather than loaded, so every field passed to
            // UpdateNewTimings comes from the form.
            Timing t = new Timing();

            t.From = from;
            t.To = to;
            t.TrainName = tname;
            t.Departure = departure;
            t.Arrival = arrival;
            t.Duration = duration;

            ipr.UpdateNewTimings(t);


            return RedirectToAction("AdminTimingsView","Admin");
        }

        public JsonResult DeleteTimings(string tname,string from, string to)
        {
            if (Session["admin"] == null) return Json(false, JsonRequestBehavior.AllowGet);
            bool check = ipr.DeleteTimings(tname,from,to);

            return Json(check, JsonRequestBehavior.AllowGet); 

        }

        public ActionResult AdminFaresView()
        {
            return View();
        }

        public JsonResult GetFaresList(string from, string to , string Class)
        {
            List<Fare> list = ipr.GetFaresList(from,to,Class);
            return Json(list, JsonRequestBehavior.AllowGet);
        }

        public ActionResult UpdateFaresView(string tname, string from, string to, string Class)
        {
            Fare f = ipr.GetFareData(tname,from,to,Class);
            return View(f);
        }

        public ActionResult SetUpdatedFares()
        {
            if (Session["admin"] == null) return RedirectToAction("Index", "Home");
            string from, to, tname,Class,fare;

            from = Request["from"];
            to = Request["to"];
            tname = Request["tname"];
            // The form field is the lowercase "class"; the variable is capitalized because class
            // is a C# keyword.
            Class = Request["class"];
            fare = Request["fare"];

            Fare f = new Fare();

            f.From_ = from;
            f.To = to;
            f.TrainName = tname;
            f.Class = Class;
            f.Fare1 = Convert.ToDouble(fare);

            ipr.UpdateNewFares(f);

          // Redirecting after the post returns the browser to the fares page instead of leaving it
          // on the form submission.
          return RedirectToAction("AdminFaresView", "Admin");
        }
        public JsonResult DeleteFares(string tname, string from, string to, string Class)
        {
            if (Session["admin"] == null) return Json(false, JsonRequestBehavior.AllowGet);
            // Train name, stations and class together identify the fare to delete.
            bool check = ipr.DeleteFares(tname,from,to,Class);

            return Json(check, JsonRequestBehavior.AllowGet);
        }
    }
}
