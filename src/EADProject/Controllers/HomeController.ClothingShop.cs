/*
 * Serves the shop's pages. Cloth, Shoes and Accessories each open a new serviceEntities2 context,
 * read their whole table into a list and pass it to the view as its model. The remaining actions
 * only render their views and load no data.
 */
using EadProject.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace EADProject.Controllers
{
    /// <summary>
    /// Mostly static pages; Cloth, Shoes and Accessories each load a full table for their view.
    /// </summary>
    public partial class HomeController : Controller
    {
        public ActionResult Cloth()
        {
            // A new context is created on every request, so nothing is shared between actions or
            // requests.
            serviceEntities2 se = new serviceEntities2();
            // Every row is loaded with no paging or filter.
            List<Clohte> clothes = (from o in se.Clohtes
                          select o).ToList();

            return View(clothes);
        }
        public ActionResult Shoes()
        {
            serviceEntities2 se = new serviceEntities2();
            // Follows the same pattern as Cloth, over the Shoes set of Sho rows.
            List<Sho> shoes = (from o in se.Shoes
                          select o).ToList();
            return View(shoes);
        }
        public ActionResult Accessories()
        {

            serviceEntities2 se = new serviceEntities2();
            // Follows the same pattern, over the Accessories set.
            List<Accessory> accessories = (from o in se.Accessories
                          select o).ToList();
            return View(accessories);
        }

        public ActionResult Home1()
        {
            return View();
        }
        public ActionResult Cart()
        {
            return View();
        }
        public ActionResult Service()
        {
            return View();
        }
        public ActionResult Contact()
        {
            return View();
        }
        public ActionResult Footer()
        {
            return View();
        }
        public ActionResult HairStyle()
        {
            return View();
        }
        public ActionResult Support()
        {
            return View();
        }
        public ActionResult Landelio()
        {
            return View();
        }

    }
}
