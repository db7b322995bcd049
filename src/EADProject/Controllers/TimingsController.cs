/*
 * Shows the timings page and returns the timings for a train name as JSON for its script.
 */
using EADProject.Models;
using EADProject.Models.Timings;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;

namespace EADProject.Controllers
{
    public class TimingsController : Controller
    {
        private IprTiming ipr;

        public TimingsController(IprTiming obj)
        {
            ipr = obj;
        }
        public ActionResult TimingsView()
        {
            return View();
        }
       [HttpGet]
        public JsonResult GetTimingsList(string tName )
        {
            // The train name is passed to IprTiming as given, including null.
            List<Timing> list = ipr.getTimingsList(tName);

            return Json(list, JsonRequestBehavior.AllowGet);
        }
    }
}
