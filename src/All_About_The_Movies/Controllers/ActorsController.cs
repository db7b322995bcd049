/*
 * Actor create, lookup, image update and delete form posts all pass through here. Each action
 * reads raw form fields from Request, turns them into an Actors record or a name, hands that to
 * the injected IDAL, and renders a result view. After an add or update, the "added" and "updated"
 * posts lead back to the option view.
 */
using EADProject.Models;
using EADProject.Views.Models;
using System;
using System.Web;
using System.Web.Mvc;

namespace All_About_The_Movies.Controllers
{
    public class ActorsController : Controller
    {
        /// <summary>
        /// Instance counter that starts at 0 and is bumped before each add, so the first add on an
        /// instance assigns Id 1.
        /// </summary>
        private int id;
        private IDAL dal;
        public ActorsController(IDAL obj)
        {
            dal = obj;
        }
        [HttpPost]
        public ActionResult ActorAdd()
        {
            id++;
            EADProject.Views.Models.Actors m = new EADProject.Views.Models.Actors();
            m.Id = id;
            m.Name = Request["name"];
            // Joins day, month and year with hyphens, for example 5, 3, 1990 gives "5-3-1990"; a
            // missing field becomes an empty segment.
            m.DOB = Request["DateOfBirth_Day"] + "-" + Request["DateOfBirth_Month"]+ "-" + Request["DateOfBirth_Year"];
            m.Image = Request["image"];
            m.Gender = Request["sex"];
            m.Famous_Movies = Request["fm"];
            m.Awards = Request["awards"];
            m.Country = Request["country"];
            dal.addactor(m);
            return View("added", m);
        }

        [HttpPost]
        public ActionResult Add()
        {
            return View();
        }

        public ActionResult option()
        {
            return View();
        }

        [HttpPost]
        public ActionResult Delete()
        {
            String n = Request["name"];
            dal.deleteActor(n);
            return View("deleted");
        }

        [HttpPost]
        public ActionResult upd()
        {
            String n = Request["name"];
            // findActor uses First, so a name with no match throws instead of rendering a view.
            EADProject.Views.Models.Actors m = dal.findActor(n);
            return View(m);
        }

        [HttpPost]
        public ActionResult upd1()
        {
            // The name is read from field "n", not "name" as in upd, so the update form must post
            // it under that key.
            String n = Request["n"];
            EADProject.Views.Models.Actors m = dal.updateActorImage(Request["image"], n);
            return View("updated", m);
        }

        [HttpPost]
        public ActionResult updated()
        {
            return View("option");
        }

        [HttpPost]
        public ActionResult added()
        {
            return View("option");
        }
    }
}
