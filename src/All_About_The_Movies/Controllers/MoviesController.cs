/*
 * Movie add, lookup, image update and delete form posts pass through here. Form fields are read
 * straight from Request into a Movies record or a name, passed to the injected IDAL, and shown in
 * a result view. The "added" and "updated" posts return to the option view.
 */
using System;
using System.Web;
using System.Web.Mvc;
using EADProject.Models;
using EADProject.Views.Models;

namespace All_About_The_Movies.Controllers
{
    public class MoviesController : Controller
    {
        /// <summary>
        /// Counter starting at 0 per instance and bumped before each add, so the first movie added
        /// gets Id 1.
        /// </summary>
        private int id;
        private IDAL dal;
        public MoviesController(IDAL obj)
        {
            dal = obj;
        }

        [HttpPost]
        public ActionResult MovieAdd()
        {
            id++;
            EADProject.Views.Models.Movies m = new EADProject.Views.Models.Movies();
            m.Id = id;
            m.Year = Request["Year"];
            m.Name = Request["name"];
            m.Director = Request["director"];
            m.Producer = Request["producer"];
            m.Actors = Request["Actors"];
            m.Budget = Request["Budget"];
            m.Revenue = Request["Revenue"];
            m.Music = Request["Music"];
            m.Image = Request["image"];
            m.Trailor = Request["trailor"];
            // New movies always start with a rating of 0; every other field is copied as text from
            // the form.
            m.Rating = 0;
            dal.addmovies(m);
            return View("added",m);
        }

        [HttpPost]
        public ActionResult Add()
        {
            // Add renders the MovieAUD view rather than a view named Add.
            return View("MovieAUD");
        }

        public ActionResult option()
        {
            return View();
        }

        [HttpPost]
        public ActionResult Delete()
        {
            String n = Request["name"];
            dal.deleteMovie(n);
            return View("deleted");
        }

        [HttpPost]
        public ActionResult upd()
        {
            String n = Request["name"];
            // findMovie uses First, so an unknown name throws.
            EADProject.Views.Models.Movies m = dal.findMovie(n);
            return View(m);
        }

        [HttpPost]
        public ActionResult upd1()
        {
            // Reads the name from field "n", unlike the "name" key that upd and Delete use.
            String n = Request["n"];
            EADProject.Views.Models.Movies m = dal.updateMovieImage(Request["image"],n);
            return View("updated",m);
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
