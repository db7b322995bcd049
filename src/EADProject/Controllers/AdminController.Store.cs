/*
 * Runs the admin side of a product store. Verification puts a value in Session["admin"] when the
 * posted name and password match fixed values, and every other action except SignOut and
 * CheckProductName sends the user to Home/Index while that key is null. Listing, saving, deleting,
 * searching and delivering go through repo, but CheckProductName queries db directly. Add and
 * updateItem save the first uploaded file under ~/Content/Images and store that app-relative path
 * on the product before persisting it. Failed deletes and searches redirect with a msg query
 * value, which the target action copies into ViewBag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using EadProject.Models;

namespace EADProject.Controllers
{
    public partial class AdminController : Controller
    {
        IAdminRepository repo;
        Database1Entities2 db = new Database1Entities2();
        public ActionResult AdminIndex(String msg)
        {
            if (Session["admin"] == null) return RedirectToAction("Index", "Home");
            List<Product> list = repo.getAllProducts();
            ViewBag.productList = list;

            return View();
        }

        /// <summary>
        /// Request validation is turned off for this action, so posted values containing markup
        /// reach Request[...] without the framework rejecting the request.
        /// </summary>
        [ValidateInput(false)]
        public ActionResult Verification(Customer customer)
        {
            string name = Request["AdminName"];
            string pass = Request["password"];
            
 
            if (name == "albevio" && pass == "<admin-password>")
            {
                // Any non-null value here unlocks the guarded actions until SignOut sets it back
                // to null.
                Session["admin"] = name;

                return RedirectToAction("AdminIndex");
            }
            else
            {
                string msg = "INVALID NAME OR PASSWORD!!!   ";
                return RedirectToAction("Index", "Home", new { msg = msg });
            }
        }
        public ActionResult SignOut()
        {
            Session["admin"] = null;
            return RedirectToAction("../Home/Index");
        }
        public ActionResult AddProduct()
        {
            if (Session["admin"] == null) return RedirectToAction("Index", "Home");
            return View();
        }
        public ActionResult DeleteProduct(string msg)
        {
            if (Session["admin"] == null) return RedirectToAction("Index", "Home");
            ViewBag.message = msg;
            return View();
        }
        public ActionResult UpdateProduct(string msg)
        {
            if (Session["admin"] == null) return RedirectToAction("Index", "Home");
            ViewBag.name = msg;
            return View();
        }
        public ActionResult Update(string msg)
        {
            if (Session["admin"] == null) return RedirectToAction("Index", "Home");
            ViewBag.message = msg;

            return View();
        }
        [HttpPost]
        public ActionResult Add(Product product)
        {
            if (Session["admin"] == null) return RedirectToAction("Index", "Home");
            //saving file to images folder
            HttpPostedFileBase photo = Request.Files[0];
            // This assumes at least one file was posted. GetFileName drops any client directory,
            // so C:\pics\a.jpg is saved as ~/Content/Images/a.jpg, and two products uploaded with
            // the same file name get the same Path.
            photo.SaveAs(Server.MapPath("~/Content/Images/" + System.IO.Path.GetFileName(photo.FileName)));

            //Saving the path in database
            product.Path = "~/Content/Images/" + System.IO.Path.GetFileName(photo.FileName);

            // saving product in database
            repo.SaveProduct(product);
            return RedirectToAction("AdminIndex");
        }
        public ActionResult Delete(Product p)
        {
            if (Session["admin"] == null) return RedirectToAction("Index", "Home");
            string message;

                // repo.Delete reports whether a product was removed. False sends the user back to
                // DeleteProduct, with "Product does not exist" as msg, shown through
                // ViewBag.message.
                if (repo.Delete(p))
                {

                    return RedirectToAction("AdminIndex");
                }
                else
                {
                    message = "Product does not exist";
                    return RedirectToAction("DeleteProduct", "Admin", new { msg=message});
                }


        }

        public ActionResult Upd(Product p)
        {
            if (Session["admin"] == null) return RedirectToAction("Index", "Home");
            string message;
            // On a hit, the product name becomes msg, which UpdateProduct exposes as ViewBag.name.
            // On a miss, Update shows the not-found message.
            if (repo.UPDsearch(p))
            {
                // successful search

                message = p.ProductName; 
                return RedirectToAction("UpdateProduct", "Admin",new { msg=message });
            }
            else
            {
                message = "Product does not exist";
                return RedirectToAction("Update", "Admin", new { msg = message });
            }

        }



        public ActionResult updateItem(Product p)
        {
            if (Session["admin"] == null) return RedirectToAction("Index", "Home");

            //saving file to images folder
            HttpPostedFileBase photo = Request.Files[0];
            // File handling matches Add: Path is replaced by the new upload every time, so an
            // update always needs a posted file.
            photo.SaveAs(Server.MapPath("~/Content/Images/" + System.IO.Path.GetFileName(photo.FileName)));

            //Saving the path in database
            p.Path = "~/Content/Images/" + System.IO.Path.GetFileName(photo.FileName);

            // updating Product Deatails in Database
            repo.UpdateProduct(p);
            return RedirectToAction("AdminIndex");
        }

        /// <summary>
        /// Returns JSON true when a product with exactly this ProductName exists and false
        /// otherwise; for example, "Shirt" against a stored "Shirt" gives true. AllowGet is needed
        /// because MVC refuses JSON on GET requests without it. No session check is made here.
        /// </summary>
        public JsonResult CheckProductName()
        {
            string productName = Request["ProductName"];
            Product product2 = db.Products.Where(x => x.ProductName == productName).FirstOrDefault();
            if (product2 == null)
                return Json(false, JsonRequestBehavior.AllowGet);
            else
                return Json(true, JsonRequestBehavior.AllowGet);
        }

        public ActionResult AllOrders()
        {
            if (Session["admin"] == null) return RedirectToAction("Index", "Home");
            List<Order> list = repo.getAllOrders();
            ViewBag.OrderList = list;
            return View();
        }

       
        /// <summary>
        /// id comes from the {id} route segment, as in /Admin/DeliverProduct/7. The order list is
        /// shown again afterwards.
        /// </summary>
        public ActionResult DeliverProduct(int id)
        {
            if (Session["admin"] == null) return RedirectToAction("Index", "Home");
            repo.deliverProduct(id);
            return RedirectToAction("AllOrders");
        }


    }
}
