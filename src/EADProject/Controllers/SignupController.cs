using System.Linq;
using System.Web;
using System.Web.Mvc;
using EadProject.Models;
namespace EadProject.Controllers
{
	public class SignupController: Controller
	{
		IUserRepository interfac;
        string un;
		public SignupController(IUserRepository o) {
			interfac = o;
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
           
				interfac.Save(u);
            User x = interfac.getUser(u);
            Session["xyz"] = x.Id;
            return Redirect("/Home/Home1");
			
		}
	}
}
