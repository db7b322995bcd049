/*
 * Lists all clothing rows for the Clothing view and answers a JSON query on whether any item has
 * exactly the name passed in the searchva request value.
 */
using EadProject.Models;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace EadProject.Controllers
{
    public class ClothingController : Controller
    {
        public ActionResult Clothing()
        {
            serviceEntities2 v = new serviceEntities2();

            List<Clohte> clothes = (from o in v.Clohtes
                         select o).ToList();

            return View(clothes);
        }
        public JsonResult Check()
        {
            string query = Request["searchva"];
            serviceEntities2 le = new serviceEntities2();

            // The whole table is loaded and names are compared in memory, so "shirt" does not
            // match "Shirt".
            List<Clohte> cloths = le.Clohtes.ToList();

            foreach (var item in cloths)
            {
                if (item.Name == query)
                 {
                    return Json(true, JsonRequestBehavior.AllowGet);

                }

            }

            // Reached only when no name matched, including an empty table.
            return Json(false, JsonRequestBehavior.AllowGet);


        }
    }
}
