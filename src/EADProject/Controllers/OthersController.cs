/*
 * Serves static information pages, each action simply rendering its view with no model.
 */
using System.Web;
using System.Web.Mvc;

namespace EADProject.Controllers
{
    public class OthersController : Controller
    {
        //
        // GET: /Others/
        public ActionResult SaloonView()
        {
            return View();
        }
       

        public ActionResult ReservationCriteriaView()
        {
            return View();
        }

      public ActionResult AboutUsView()
        {
            return View();
        }
      public ActionResult BookingOfficesView()
        {
            return View();
        }
      public ActionResult RefundPolicyView()
        {
            return View();
        }

      public ActionResult ContactView()
      {
          return View();
      }


    }
}
