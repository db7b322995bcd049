/*
 * Handles registration. Signup shows the form. Check returns JSON true when a user with the Uname
 * request value already exists, else false. getSignup saves the posted user, reads it back by
 * username and password to get its Id, then stores that Id in the session.
 */
using System.Linq;
using System.Web;
using System.Web.Mvc;
using EadProject.Models;
namespace EadProject.Controllers
{
	public class SignupController: Controller
	{
		IUserRepository users;
		public SignupController(IUserRepository o) {
			users = o;
		}
		public ActionResult Signup() {
			return View();
		}
        public JsonResult Check()
        {
            string userName = Request["Uname"];
            bool flag = false;
            serviceEntities2 se = new serviceEntities2();
            IQueryable<User> u = se.Users.Where(x1 => x1.username == userName);
            foreach(User x in u)
            {
                if (x.username == userName)
                {
                    flag = true;
                    return Json(flag,JsonRequestBehavior.AllowGet);
                }
                else
                {
                    flag = false;
                }
            }
            return Json(flag, JsonRequestBehavior.AllowGet);
        }
		public ActionResult getSignup(User u) {
           
				users.Save(u);
            // getUser uses First, so this throws if no row matches the saved credentials.
            User x = users.getUser(u);
            Session["userId"] = x.Id;
            return Redirect("/Home/Home1");
			
		}
	}
}
