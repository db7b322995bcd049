/*
 * Manages a signed-in customer's cart of pending Order rows and turns them into order history.
 * Every action first needs a "customerid" in the session, which the user controller sets at login,
 * and otherwise sends the visitor to the login page. Add_to_cart lists the cart,
 * removedishfromcart deletes one row, and checkout totals the rows, records one OrderDetail and
 * clears the cart. viewcustomerorders then lists those OrderDetail records.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using EADProject.Models;

namespace EADProject.Controllers
{
    public class CartController : Controller
    {
        // GET: /Cart/
        public ActionResult Index()
        {
            return View();
        }

        public ActionResult Add_to_cart()
        {
            if (Session["customerid"] == null) return RedirectToAction("Login", "User");
            Database1Entities db1 = new Database1Entities();
            int customerid=(int)Session["customerid"];
            // The query is deferred, so it runs only when the view enumerates ViewBag.X.
            var query = from j in db1.Orders where j.CId == customerid select j;
            ViewBag.X = query;
            return View();
        }

        public ActionResult removedishfromcart(int id = 0)
        {
            if (Session["customerid"] == null) return RedirectToAction("Login", "User");
            Database1Entities db = new Database1Entities();
            int customerid = (int)Session["customerid"];
            // Matching on both OId and CId means a customer can only remove their own rows; an
            // unknown id, including the default 0, deletes nothing and just redirects.
            Order c = db.Orders.FirstOrDefault(o => o.OId == id && o.CId == customerid);
            if (c != null)
            {
                db.Orders.Remove(c);
                db.SaveChanges();
            }
            return RedirectToAction("Add_to_cart");
        }


        public ActionResult checkout()
        {
            if (Session["customerid"] == null) return RedirectToAction("Login", "User");
            double totalprice = 0;
            Database1Entities db1 = new Database1Entities();
            int id = (int)Session["customerid"];
            var query = from j in db1.Orders where j.CId == id select j;
            foreach (var q in query)
            {
                // For example, rows with amounts 4.5 and 3 give a totalprice of 7.5.
                totalprice+= q.Amount;
                //updating the totalprice for the particular customers checkout amount
                
            }
            var x = db1.Customers.Find(id);
            // Setting checkoutamount on the tracked customer means the SaveChanges below also
            // stores it, and the view reads it through ViewBag.X.
            x.checkoutamount = totalprice;
            ViewBag.X = x;
            
            OrderDetail n1 = new OrderDetail();
            n1.CId = id;
            n1.Amount = totalprice;
            n1.dateoforder=System.DateTime.Now;
            // An empty cart gives a total of 0, so no history record is written for it.
            if (totalprice > 0) db1.OrderDetails.Add(n1);
            // The same query is enumerated again here, so every cart row is deleted in the same
            // SaveChanges that stores the OrderDetail.
            db1.Orders.RemoveRange(query);


            db1.SaveChanges();

            return View();
        }


        public ActionResult viewcustomerorders()
        {
            if (Session["customerid"] == null) return RedirectToAction("Login", "User");
            Database1Entities db = new Database1Entities();
            int customerid=(int)Session["customerid"];
            var query = from j in db.OrderDetails where j.CId == customerid select j;
            
            ViewBag.X = query;
            
            return View();
        }
    }
}
