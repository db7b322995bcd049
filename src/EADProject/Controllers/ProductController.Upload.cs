/*
 * Handles a product image upload. A file that passes IsImage is saved under ~/Images, a product is
 * built from the form's catogary, discription and price fields, and it is saved through repo.
 * Every outcome, including a missing file, redirects to /Admin/Index.
 */
using EADProject.Models;
using System;
using System.Web;
using System.Web.Mvc;
using Ninject;
using System.IO;

namespace EadProject.Controllers
{
    public partial class ProductController : Controller
    {
        // GET: /Product/
        private IUserRepository repo;

        public ActionResult addP(HttpPostedFileBase file)
        {
            if (file != null && IsImage(file))
            {
                string filename = System.IO.Path.GetFileName(file.FileName);
                string destination = Server.MapPath("~/Images/" + filename);
                file.SaveAs(destination);

                product p = new product();
                string catLocal = Request["catogary"];
                string descLocal = Request["discription"];
                // int.Parse throws when price is missing or not a whole number, and by then the
                // image has already been written to disk.
                int priceLocal = int.Parse(Request["price"]);
                p.price = priceLocal;
                p.discription = descLocal;
                p.catogary = catLocal;
                p.path = "Images/" + filename;
                if (ModelState.IsValid)
                {
                    repo.SaveProduct(p);
                }
            }
            return Redirect("/Admin/Index");
        }
    }
}
