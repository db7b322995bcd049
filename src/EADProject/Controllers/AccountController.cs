/*
 * Serves the Account index page by returning its default view, with no state or data access.
 */
using System;
using System.Web;
using System.Web.Mvc;

namespace EADProject.Controllers
{
    public class AccountController : Controller
    {
        // GET: /Account/
        public AccountController()
        {
        }

        public ActionResult Index()
        {   
            return View();

        }
    }

}
