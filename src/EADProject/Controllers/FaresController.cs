/*
 * Shows the fares page and returns matching fares as JSON for the page's script, passing the
 * route, train name and class filters on to IprFares unchanged.
 */
using EADProject.Models;
using EADProject.Models.Fares;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace EADProject.Controllers
{
    public class FaresController : Controller
    {
        private IprFares ipr;

        public FaresController(IprFares obj)
        {
            ipr = obj;
        }
        // GET: Fare
        public ActionResult FaresView()
        {
            return View();
        }
        [HttpGet]
        public JsonResult GetList(string from ,string to,string tName,string tclass)
        {
            // Filtering is left to IprFares.
            List<Fare> list = ipr.getFaresList(from,to,tName,tclass);
                
            return Json(list,JsonRequestBehavior.AllowGet);
        }
    }
}
