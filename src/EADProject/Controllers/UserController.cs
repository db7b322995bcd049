/*
 * Handles login, sign-up, logout and dish search against data from an ICustomerRepository. Login
 * checks the posted name and password against admins first, then customers. It stores "user" and
 * either "adminid" or "customerid" in the session, which other controllers read to decide access.
 * Logout empties the customer's cart through the repository before clearing the session. The
 * search actions query DishProducts directly by name substring.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using EADProject.Models;

namespace EADProject.Controllers
{
    public class UserController : Controller
    {

        /// <summary>
        /// Every action except SignUp, search and the search2/search3 queries calls through this
        /// repository, so it must be set by the constructor that takes one.
        /// </summary>
        public ICustomerRepository uc;
        public UserController(ICustomerRepository cr)
        {
            uc = cr;
        }

        public UserController()
        {

        }

        // GET: /User/
        public ActionResult Login()
        {
            string username =Request["login-name"];
            string password = Request["login-password"];
            List<Customer> clist = uc.customerlist();
            List<admin> adminlist = uc.adminlist();
            // Admins are checked before customers, so an account present in both lists signs in as
            // an admin.
            foreach (admin c in adminlist)
            {
                if (c.username.Equals(username) && c.password.Equals(password))
                {
                    Session["user"] = username;
                    Session.Add("adminid",c.Id);
                    return RedirectToAction("view_all_dishes", "Admin");
                }
            }  
            foreach (Customer c in clist)
            {
                if (c.username.Equals(username) && c.password.Equals(password))
                {
                     Session["user"] = username;
                     Session.Add("customerid",c.CId);
                    return RedirectToAction("ViewAllDishes", "Home");
                }
            }

            // With no matching credentials, including a first visit where the form fields are
            // absent, the login view is shown again.
            return View();
        }

        public JsonResult CheckUserName()
        {
            string userName = Request["email"];
            List<Customer> clist = uc.customerlist();

            foreach (Customer c in clist)
            {
                // The JSON is false when the email is already registered and true when it is free.
                if (c.email.Equals(userName))
                {
                    return Json(false, JsonRequestBehavior.AllowGet);
                }
            }


            return Json(true, JsonRequestBehavior.AllowGet);
        }

        public ActionResult signupcheck(Customer c1)
        {
            string dob = Request["calendar"];
            string gender = Request["gender_select"];
            // An unparseable date returns the sign-up view without saving the customer.
            if (!DateTime.TryParse(dob, out DateTime date)) return View("SignUp");
            c1.dob = date;
            c1.gender = gender;
            uc.signup_func(c1);
            return RedirectToAction("Login","User");
        }

        public ActionResult SignUp()
        {
            return View();
        }



        public ActionResult logout()
        {
            object id1 = Session["customerid"];
            if (id1 != null)
            {
                int id = (int)id1;
                // The cart is emptied only for customer sessions; an admin session has no
                // "customerid" and skips this.
                uc.emptycart(id);
            }
            Session.Clear();
            Session["customerid"] = null;
            Session["adminid"] = null;
            return RedirectToAction("Index","Home");    
        }


        public ActionResult search()
        {
            return View();
        }
       

        public ActionResult search2()
        {
            Database1Entities db1 = new Database1Entities();
            string val = Request["search"];
            var query = from j in db1.DishProducts where j.Name.Contains(val) select j;
            ViewBag.X = query;
            return View();

        }


        public JsonResult search3(string userName)
        {
            Database1Entities db1 = new Database1Entities();
            var query = from j in db1.DishProducts where j.Name.Contains(userName) select j;
            // The matching dishes are returned as a JSON array for client-side lookups.
            return Json(query, JsonRequestBehavior.AllowGet);
        }
    }
}
