/*
 * Handles the home page, the dish list, and login, registration and logout through IprHome,
 * returning JSON for the AJAX calls. A successful login stores the name in Session["username"],
 * which other controllers read to find the current user.
 */
using System.Linq;
using System.Web.Mvc;
using EADProject.Models;
using EADProject.Models.Home;

namespace EADProject.Controllers
{
    public partial class HomeController : Controller
    {
        private IprHome ipr;

        public HomeController(IprHome obj, IDAL movies)
        {
            ipr = obj;
            // The IDAL dependency is kept in dal.
            dal = movies;
        }
        public ActionResult Index()
        {
            return View();
        }

        public ActionResult ViewAllDishes()
        {
            return View(new Database1Entities().DishProducts.ToList());
        }

        [HttpPost]
        public JsonResult Login(string UNAME, string PASS)
        {
            User u = new User();
            bool check = false;

            u.Username = UNAME;
            u.Password = PASS;

            // Only a valid login sets the session; a failed one leaves any earlier session as it
            // was.
            if (ipr.validateUser(u))
            {
                Session["username"] = u.Username;

                check = true;
            }
            else
            {

                check = false;
            }
            return Json(check, JsonRequestBehavior.AllowGet); 
        }
        [HttpPost]
        public JsonResult Register(string uname, string pass, string email, string cnic)
        {
            User user = new User();
            bool check = false;

            // Request values replace the bound parameters, as in the other actions here.
            uname = Request["uname"];
            pass = Request["pass"];
            email = Request["email"];
            cnic = Request["cnic"];

            user.Username = uname;
            user.Password = pass;
            user.Email = email;
            user.CNIC = cnic;

            // The result is true when the name already exists and no user is added, and false when
            // the new user has been added; for example, registering an existing name returns true.
            if (ipr.validateUser(user.Username))
            {
                check = true;


            }
            else
            {
                ipr.addUser(user);
                check =false;

            }
            return Json(check, JsonRequestBehavior.AllowGet); 
        }

        public ActionResult Logout()
        {

            // Clearing the whole session drops both the username and any admin flag.
            Session.Clear();
            return RedirectToAction("Index");
        }

        public JsonResult CheckUsernameExistance(string uname)
        {
            uname = Request["uname"];

            // Returns true when the name is already taken.
            bool check = ipr.validateUser(uname);

            return Json(check, JsonRequestBehavior.AllowGet); 

        }

    }

}
