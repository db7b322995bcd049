/*
 * Loads every accessory row for the accessories page and answers a JSON lookup on whether an
 * accessory is named exactly as the searchva request value.
 */
using EadProject.Models;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace EadProject.Controllers
{
    public class MenAccessoriesController : Controller
    {
        public ActionResult MenAccessories()
        {
            serviceEntities2 rk = new serviceEntities2();

            List<Accessory> accessories = (from o in rk.Accessories
                          select o).ToList();
            return View(accessories);
        }
        public JsonResult Check()
        {
            string query = Request["searchva"];
            serviceEntities2 le = new serviceEntities2();

            // Names are checked one by one in memory after loading the full table, and the first
            // exact match returns true at once.
            List<Accessory> accs = le.Accessories.ToList();

            foreach (var item in accs)
            {
                if (item.Name == query)
                {
                    return Json(true, JsonRequestBehavior.AllowGet);

                }

            }

            // False means no accessory name equals the query, which is also the result for an
            // empty table.
            return Json(false, JsonRequestBehavior.AllowGet);


        }
    }
}
