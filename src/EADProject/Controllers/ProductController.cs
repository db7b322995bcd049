/*
 * Serves the admin pages for three product kinds (clothes, shoes, accessories). GET actions return
 * an empty form, a menu or a list, and POST actions add, delete or edit a row and then redirect
 * back to a list or the menu. Adding and deleting go through the injected IProdManag, while the
 * delete and update pages open a fresh serviceEntities2 context per request and read or change
 * rows directly. Uploaded pictures are written under ~/Images, and only the bare file name is
 * stored in the row's Images field. An edit takes three requests in order: a list page, then the
 * UpdateX1 form picked by a "cid" value, then the confirm action that saves and returns to the
 * list.
 */
using EadProject.Models;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace EadProject.Controllers
{
    public partial class ProductController : Controller
    {
        /// <summary>
        /// Set once by the constructor and used only for the Show, Add and Delete calls; edits
        /// never go through it.
        /// </summary>
        private IProdManag products;
        public ProductController(IProdManag o, EADProject.Models.IUserRepository r)
        {
            products = o;
            repo = r;
        }
        private static bool IsImage(HttpPostedFileBase file)
        {
            // Decides by file name only, comparing the lower-cased extension with a fixed list, so
            // "Photo.JPG" gives ".jpg" and passes, while "notes.txt" or a name with no extension
            // gives something outside the list and fails.
            return new[] { ".png", ".jpg", ".jpeg", ".gif", ".bmp" }.Contains(Path.GetExtension(file.FileName).ToLower());
        }
        public ActionResult AddProduct()
        {
            
            return View();
        }
        public ActionResult Menu()
        {
            return View();
        }
        public ActionResult ShowClothes()
        {
            // The list comes from IProdManag and is passed to the view as its model.
            var c = products.ShowClothe();
            return View(c);
        }
        public ActionResult ShowShoes()
        {
            var c = products.ShowShoe();
            return View(c);
        }
        public ActionResult ShowAccessories()
        {
            var c = products.ShowAccessory();
            return View(c);
        }
        public ActionResult AddShoes()
        {

            return View();
        }
        public ActionResult AddAccessories()
        {

            return View();
        }
        public ActionResult AddClothes()
        {
            return View();
        }
        [HttpPost]
        public ActionResult Save()
        {
            // Saves every uploaded file, whatever its type, under ~/Files. Path.GetFileName keeps
            // only the last path segment of the client name, so two uploads with the same name end
            // as one file, the later replacing the earlier.
            for (int i = 0; i < Request.Files.Count;i++) {
                var file = Request.Files[i];
                file.SaveAs(Server.MapPath("~/Files/" + Path.GetFileName(file.FileName)));

            }
            return View("Index");
        }

       [HttpPost] 
        public ActionResult AddClothe(Clohte c)
        {
            ViewBag.Title = "Add Clohtes";
            ViewBag.Movie = "active";
            var name = Request["Name"];
            var price = Request["Price"];
            var image = Request["sites"];
            // Non-images are skipped, each image is saved, and c.Images ends up as the name of the
            // last image saved. For uploads a.png, b.txt and c.jpg, both images are written and
            // Images becomes "c.jpg". If there are no image uploads, Images keeps whatever model
            // binding put there.
            for (int i = 0; i < Request.Files.Count; i++)
            {
                var file = Request.Files[i];
                if (!IsImage(file)) continue;
                file.SaveAs(Server.MapPath("~/Images/" + Path.GetFileName(file.FileName)));
                c.Images = Path.GetFileName(file.FileName);
            }

            // The model-bound object, with its image name filled in, is handed to the repository.
            // The redirect to the menu stops a browser refresh from posting the same add again.
            products.AddClothe(c);
            return Redirect("/Product/Menu");
        }
        [HttpPost]
        public ActionResult AddShoes(Sho c)
        {
            ViewBag.Title = "Add Movie";
            ViewBag.Movie = "active";
            var name = Request["Name"];
            var price = Request["Price"];
            var image = Request["sites"];
            // Same upload rule as AddClothe: the last accepted image names the row.
            for (int i = 0; i < Request.Files.Count; i++)
            {
                var file = Request.Files[i];
                if (!IsImage(file)) continue;
                file.SaveAs(Server.MapPath("~/Images/" + Path.GetFileName(file.FileName)));
                c.Images = Path.GetFileName(file.FileName);
            }

            products.AddShoes(c);
            return Redirect("/Product/Menu");
        }
        [HttpPost]
        public ActionResult AddAccessories(Accessory c)
        {
            ViewBag.Title = "Add Movie";
            ViewBag.Movie = "active";
            var name = Request["Name"];
            var price = Request["Price"];
            var image = Request["sites"];
            // Same upload rule as AddClothe: the last accepted image names the row.
            for (int i = 0; i < Request.Files.Count; i++)
            {
                var file = Request.Files[i];
                if (!IsImage(file)) continue;
                file.SaveAs(Server.MapPath("~/Images/" + Path.GetFileName(file.FileName)));
                c.Images = Path.GetFileName(file.FileName);
            }

            products.AddAccessories(c);
            return Redirect("/Product/Menu");
        }
        public ActionResult DeleteProduct()
        {
            return View();
        }
        public ActionResult DeleteClothes()
        {
            // A new context is made per request. ToList runs the query here, so the view gets a
            // finished list rather than a query that would still need the context.
            serviceEntities2 c = new serviceEntities2();
            var allclothe = c.Clohtes.Select(x=>x);
            var clothe=allclothe.ToList();
            return View(clothe);
        }
        [HttpPost]
        public ActionResult DeleteClohtes()
        {
            ViewBag.Title = "Delete Clothes";
            ViewBag.Movie = "active";
            // The row to delete is chosen by the posted "pname" value, a name rather than an id.
            // The redirect goes back to the list, which now reflects the deletion.
            string name = Request["pname"].ToString();
            products.DeleteClothe(name);
            return Redirect("/Product/DeleteClothes");
        }
        public ActionResult DeleteShoes()
        {
            serviceEntities2 c = new serviceEntities2();
            var allclothe = c.Shoes.Select(x => x);
            var clothe = allclothe.ToList();
            return View(clothe);
        }
        [HttpPost]
        public ActionResult DeleteShoe()
        {
            ViewBag.Title = "Delete Shoes";
            ViewBag.Movie = "active";
            string name = Request["pname"].ToString();
            products.DeleteShoe(name);
            return Redirect("/Product/DeleteShoes");
        }
        public ActionResult DeleteAccessories()
        {
            serviceEntities2 c = new serviceEntities2();
            var allclothe = c.Accessories.Select(x => x);
            var clothe = allclothe.ToList();
            return View(clothe);
        }
        [HttpPost]
        public ActionResult DeleteAssery()
        {
            ViewBag.Title = "Delete Accessories";
            ViewBag.Movie = "active";
            string name = Request["pname"].ToString();
            products.DeleteAccessory(name);
            return Redirect("/Product/DeleteAccessories");
        }
        public ActionResult UpdateProduct()
        {
            return View();
        }
        public ActionResult UpdateClothes()
        {
            serviceEntities2 c = new serviceEntities2();
            var allclothe = c.Clohtes.Select(x => x);
            var clothe = allclothe.ToList();
            return View(clothe);
        }
        public ActionResult UpdateClohtes1()
        {
            
            // "cid" comes from the request. Convert.ToInt32 throws on text that is not a number,
            // and First throws if no row has that Id, so this page expects a cid taken from the
            // list page.
            int id = Convert.ToInt32(Request["cid"].ToString());
            serviceEntities2 c = new serviceEntities2();
            var shoe = c.Clohtes.First(x => x.Id.Equals(id));
            return View(shoe);
        }
        [HttpPost]
        public ActionResult CUpdateConfirm(Clohte c)
        {
            serviceEntities2 ct = new serviceEntities2();
            int id = Convert.ToInt32(Request["cid"].ToString());
            // Find looks up the row by primary key and returns it tracked by ct, so the property
            // assignments below are written by ct.SaveChanges without any separate update call.
            var s = ct.Clohtes.Find(id);
            s.Name = c.Name;
            s.Price = c.Price;
            // Empty file inputs are ignored. A non-image clears the chosen name, so order matters:
            // with a.png then b.txt, a.png is saved to disk but Images ends null and the stored
            // picture is kept; with b.txt then a.png, the row gets "a.png".
            for (int i = 0; i < Request.Files.Count; i++)
            {
                var file = Request.Files[i];
                // An empty file input still posts an entry with zero length. Skipping it lets the
                // form be sent without a new picture.
                if (file.ContentLength == 0) continue;
                if (!IsImage(file)) { c.Images = null; continue; }
                file.SaveAs(Server.MapPath("~/Images/" + Path.GetFileName(file.FileName)));
                c.Images = Path.GetFileName(file.FileName);
            }
            // A null name leaves the row's current picture in place; any other value replaces it.
            if (c.Images == null)
            {
                s.Images = s.Images;
            }
            else
            {
                s.Images = c.Images;
            }
            // Name and Price are always overwritten from the form, even when no picture changes.
            ct.SaveChanges();
            return Redirect("/Product/UpdateClothes");
        }
        public ActionResult UpdateShoes()
        {
            serviceEntities2 c = new serviceEntities2();
            var allclothe = c.Shoes.Select(x => x);
            var clothe = allclothe.ToList();
            return View(clothe);
        }
        public ActionResult UpdateShoes1()
        {

            int id = Convert.ToInt32(Request["cid"].ToString());
            serviceEntities2 c = new serviceEntities2();
            var shoe = c.Shoes.First(x => x.Id.Equals(id));
            return View(shoe);
        }
        [HttpPost]
        public ActionResult SUpdateConfirm(Sho c)
        {
            serviceEntities2 ct = new serviceEntities2();
            // Same flow as CUpdateConfirm, but against the Shoes set.
            int id = Convert.ToInt32(Request["cid"].ToString());
            var s = ct.Shoes.Find(id);
            s.Name = c.Name;
            s.Price = c.Price;
            for (int i = 0; i < Request.Files.Count; i++)
            {
                var file = Request.Files[i];
                if (file.ContentLength == 0) continue;
                // Same ordering rule as for clothes: a later non-image clears an earlier image's
                // name.
                if (!IsImage(file)) { c.Images = null; continue; }
                file.SaveAs(Server.MapPath("~/Images/" + Path.GetFileName(file.FileName)));
                c.Images = Path.GetFileName(file.FileName);
            }
            if (c.Images == null)
            {
                s.Images = s.Images;
            }
            else
            {
                s.Images = c.Images;
            }
            ct.SaveChanges();
            return Redirect("/Product/UpdateShoes");
        }
        public ActionResult UpdateAccessories()
        {
            serviceEntities2 c = new serviceEntities2();
            var allclothe = c.Accessories.Select(x => x);
            var clothe = allclothe.ToList();
            return View(clothe);
        }
        public ActionResult UpdateAccessories1()
        {

            int id = Convert.ToInt32(Request["cid"].ToString());
            serviceEntities2 c = new serviceEntities2();
            var shoe = c.Accessories.First(x => x.Id.Equals(id));
            return View(shoe);
        }
        [HttpPost]
        public ActionResult AUpdateConfirm(Clohte c)
        {
            // The form is bound as Clohte, and only its Name, Price and Images values are copied
            // onto the accessory row found by cid.
            serviceEntities2 ct = new serviceEntities2();
            int id = Convert.ToInt32(Request["cid"].ToString());
            var s = ct.Accessories.Find(id);
            s.Name = c.Name;
            s.Price = c.Price;
            for (int i = 0; i < Request.Files.Count; i++)
            {
                var file = Request.Files[i];
                if (file.ContentLength == 0) continue;
                // As in the other confirms, a non-image upload resets the chosen name, so an
                // earlier valid image is not stored.
                if (!IsImage(file)) { c.Images = null; continue; }
                file.SaveAs(Server.MapPath("~/Images/" + Path.GetFileName(file.FileName)));
                c.Images = Path.GetFileName(file.FileName);
            }
            if (c.Images == null)
            {
                s.Images = s.Images;
            }
            else
            {
                s.Images = c.Images;
            }
            // The tracked accessory changes are saved before redirecting to the accessory list.
            ct.SaveChanges();
            return Redirect("/Product/UpdateAccessories");
        }
    }
}
