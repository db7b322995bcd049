/*
 * Signs users in. The posted User is first compared with a fixed Admin/admin pair, which goes
 * straight to the product menu. Otherwise the injected repository counts rows matching the
 * credentials. Exactly one match stores that user's Id in the session and redirects home; anything
 * else renders Signerror.
 */
using System.Web;
using System.Web.Mvc;
using EadProject.Models;
namespace EadProject.Controllers
{
    public class SigninController : Controller
    {
        IUserRepository users;
        public SigninController(IUserRepository o) {

            users = o;
        }
        // GET: Signin
        public ActionResult SignIn()
        {
            return View();
        }
        [HttpPost]
        public ActionResult getSignin(User u) {
            if (u.username == "Admin" && u.password == "admin")
            {
                return Redirect("/Product/Menu");
            }
            else
            {
                int c = users.CheckUser(u);
                // Zero matches and several duplicate matches both end at the error view.
                if (c == 1)
                {
                    User m = users.getUser(u);
                    Session["userId"] = m.Id;

                    return Redirect("/Home/Home1");
                }
                else
                {
                    return View("Signerror", 1);
                }
            }
        }
    }
}
