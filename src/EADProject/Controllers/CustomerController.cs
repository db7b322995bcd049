/*
 * Handles customer sign-in, registration, sign-out and order actions. Order listing, sign-up and
 * order changes go through the injected repository, while name checks and login query the entity
 * context in db directly. Session["customer"] links the actions: Verification sets it,
 * CustomerIndex passes it to the view as ViewBag.x, and SignOut clears it. After a cancel or order
 * action, the browser is sent back to CustomerIndex.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using EadProject.Models;

namespace EadProject.Controllers
{
    public class CustomerController : Controller
    {
        ICustomerRepository repo;
        /// <summary>
        /// One context per controller instance, used only for the customer name lookups in
        /// CheckUserName and Verification.
        /// </summary>
        Database1Entities2 db = new Database1Entities2();

        public CustomerController(ICustomerRepository customer)
        {
            this.repo = customer;
        }
        
        public ActionResult CustomerIndex()
        {
            // Every order the repository returns is shown; nothing here filters by the signed-in
            // customer.
            List<Order> list = repo.getAllOrders();
            ViewBag.OrderList = list;
            
            // Null before sign-in and after SignOut.
            ViewBag.x = Session["customer"];
            return View();
        }
        
        /// <summary>
        /// Answers true when the name is already taken, for example an existing "sam" gives true,
        /// and false when it is free.
        /// </summary>
        public JsonResult CheckUserName()
        {
            string userName = Request["UserName"];
            
            Customer c = db.Customers.Where(x => x.CustomerName == userName).FirstOrDefault();
            if (c == null)
                return Json(false, JsonRequestBehavior.AllowGet);
            else
                return Json(true, JsonRequestBehavior.AllowGet);
        }
        public ActionResult Verification(Customer c)
        {
            string name = c.CustomerName;

            string pass = c.Password;

            // With duplicate names only the first match is checked.
            Customer cust = db.Customers.Where(x => x.CustomerName == name).FirstOrDefault();

            if (cust == null)
            {
                return RedirectToAction("../Home/Index");
            }
            // Case-sensitive compare, so "Abc" and "abc" do not match; 0 means equal.
            if (string.Compare(cust.Password, c.Password, false) == 0)
            {
                
                // CustomerIndex reads this value later.
                Session["customer"] = c.CustomerName;

                return RedirectToAction("CustomerIndex");
            }
            else            return RedirectToAction("../Home/Index");
        

        }
        [HttpPost]
                   
        public ActionResult register(Customer c)
        {
            repo.SignUp(c);
            // Passed as the msg route value, so it reaches Home/Index in the URL.
            string msg = c.CustomerName + "!!  Thanks for registering on our site. " ;
            return RedirectToAction("Index", "Home", new { msg = msg });
        }
        public void SignOut()
        {
            // Returns no view; the response body is empty.
            Session["customer"] = null;
        }
        public ActionResult SignUp()
        {
            return View();
        }

        public ActionResult CancelProduct(int id)
        {
            repo.cancelProduct(id);
            return RedirectToAction("../Customer/CustomerIndex");
        }
  
        public ActionResult OrderProduct(int id)
        {
            // The id goes to the repository, then the listing is reloaded.
            repo.orderProduct(id);
            return RedirectToAction("../Customer/CustomerIndex");
        }

    }
}
