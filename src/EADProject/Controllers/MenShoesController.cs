/*
 * Shows every shoe row on the men's shoes page and reports as JSON whether a shoe's name equals
 * the searchva request value.
 */
using EadProject.Models;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace EadProject.Controllers
{
    public class MenShoesController : Controller
    {
        public ActionResult MenShoes()
        {
            serviceEntities2 rk = new serviceEntities2();

            List<Sho> shoes = (from o in rk.Shoes
                          select o).ToList();

            return View(shoes);
        }
        public JsonResult Check()
        {
            string query = Request["searchva"];
            serviceEntities2 le = new serviceEntities2();

            // The full table is read before comparing, and the comparison is exact and
            // case-sensitive.
            List<EadProject.Models.Sho> shs = le.Shoes.ToList();

            foreach (var item in shs)
            {
                if (item.Name == query)
                {
                    return Json(true, JsonRequestBehavior.AllowGet);

                }

            }

            // Returned once every shoe has been checked without a match.
            return Json(false, JsonRequestBehavior.AllowGet);
        }
    }
}
