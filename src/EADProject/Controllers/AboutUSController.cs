/*
 * Renders the About Us page with its default view and no model.
 */
using System.Web;
using System.Web.Mvc;

namespace EadProject.Controllers
{
    public class AboutUSController : Controller
    {
        // GET: AboutUS
        public ActionResult AboutUS()
        {
            return View();
        }
    }
}
