/*
 * Serves the Detail index page by rendering its default view with no model.
 */
using System;
using System.Web;
using System.Web.Mvc;

namespace EadProject.Controllers
{
    public class DetailController : Controller
    {
        // GET: Detail
        public ActionResult Index()
        {
            return View();
        }

    }
}
