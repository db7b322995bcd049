/*
 * Handles sign-up, sign-in and sign-out, plus JSON checks for email availability and movie lookup.
 * Sign-in stores the user's database Id in Session["uid"]. A positive uid marks a signed-in
 * session, and 0 or a missing uid sends the get version of signin back to Index. The Movie and
 * Actor posts only redirect to the option pages of those controllers.
 */
using EADProject.Models;
using EADProject.Views.Models;
using System;
using System.Data.Entity;
using System.Web;
using System.Web.Mvc;

namespace EADProject.Controllers
{
    public partial class HomeController : Controller
    {
        private IDAL dal;
        /// <summary>
        /// Starts at 1 and is incremented before use, so the first sign-up on an instance gets Id
        /// 2.
        /// </summary>
        private int id = 1;
        public JsonResult checkEmail()
        {
            String email = Request["email"];
            // check returns true when no stored user has this email, so the JSON true means the
            // address is free.
            bool r = dal.check(email);
            if(r==false)
            { 
                return Json(false, JsonRequestBehavior.AllowGet);
            }
            return Json(true, JsonRequestBehavior.AllowGet);
        }
        [HttpPost]
        public ActionResult Movie()
        {
            return RedirectToAction("option","Movies");
        }

        [HttpPost]
        public ActionResult Actor()
        {
            return RedirectToAction("option", "Actors");
        }

        public ActionResult signin()
        {
            // A missing or non-int session value falls back to 0 and counts as signed out.
            int id = Session["uid"] as int? ?? 0;
            if (id > 0)
            {
                return View();
            }
            return RedirectToAction("Index", "Home");
        }

        [HttpPost]
        public ActionResult signout()
        {
            // Sets 0 rather than removing the key; signin treats this the same as no session.
            Session["uid"] = 0;
            return View("Index");
        }

        [HttpPost]
        public ActionResult signin(EADProject.Views.Models.Users u)
        {
            if (ModelState.IsValid)
            {
                // On success dal.signin copies the stored Id into u, which is what lands in the
                // session below.
                bool r = dal.signin(u);
                if (r == false)
                {
                    return View("index1");
                }
                else if (u.Email.Equals("Admin@movies.example"))
                {
                    Session["uid"] = u.Id;
                    return View("adsignin1");
                }
                else
                {
                    Session["uid"] = u.Id;
                    return View("signin");
                }

            }
            // An invalid model state skips the database and shows Index.
            return View("Index");

        }

        public JsonResult searchMovie()
        {
            String name = Request["name"];
            // search returns null when no movie has this exact name, so the JSON body is null.
            EADProject.Views.Models.Movies mv = dal.search(name);
            return Json(mv,JsonRequestBehavior.AllowGet);
        }
        public ActionResult Signup()
        {
            return View();
        }

        [HttpPost]
        public ActionResult signup1()
        {
            id++;
            EADProject.Views.Models.Users u = new EADProject.Views.Models.Users();
            u.DOB = Request["DateOfBirth_Day"] + "-" + Request["DateOfBirth_Month"] + "-" + Request["DateOfBirth_Year"];
            u.Name = Request["name"];
            u.Email = Request["email"];
            u.Gender = Request["sex"];
            u.Password = Request["pwrd"];
            u.Id = id;
            dal.signup(u);
            return View("signin");
        }

    }
}
