/*
 * Keeps a per-user cart in session state and turns it into one saved order. The add actions copy a
 * product's name and price into one of three session lists. CheckOut flattens them into
 * order-detail lines. GenBill totals those lines, saves a combined order and empties the carts.
 * CheckOut must run before GenBill, since GenBill reads only the order-detail list.
 */
using EadProject.Models;
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;

namespace EadProject.Controllers
{
    public class OrderController : Controller
    {
        //GET: Order

        private List<Clohte> cartClothes
        {
            get { return CartList<Clohte>("cartClothes"); }
            set { Session["cartClothes"] = value; }
        }
        private List<Sho> cartShoes
        {
            get { return CartList<Sho>("cartShoes"); }
            set { Session["cartShoes"] = value; }
        }
        private List<Accessory> cartAccessories
        {
            get { return CartList<Accessory>("cartAccessories"); }
            set { Session["cartAccessories"] = value; }
        }
        private List<OrderDetail> cartOrderDetails
        {
            get { return CartList<OrderDetail>("cartOrderDetails"); }
            set { Session["cartOrderDetails"] = value; }
        }

        /// <summary>
        /// Returns the list stored under the key, first storing a new empty one when the key is
        /// unset or holds no List&lt;T&gt;; because the stored and returned list are the same,
        /// callers add to it without assigning it back.
        /// </summary>
        private List<T> CartList<T>(string key)
        {
            var items = Session[key] as List<T>;
            if (items == null)
            {
                items = new List<T>();
                Session[key] = items;
            }
            return items;
        }

        IOrderMang orders;
        IUserRepository users;
        /// <summary>
        /// Context used only to look products up by key; each controller instance creates its own.
        /// </summary>
        serviceEntities2 ctx = new serviceEntities2();
        public OrderController(IOrderMang o , IUserRepository m)
        {
            orders = o;
            users = m;
        }
        public ActionResult Logout()
        {
            // Clearing userId logs the user out; GenBill then falls back to the default user id.
            this.Session["userId"] = null;

            cartClothes = new List<Clohte>(); cartShoes = new List<Sho>(); cartAccessories = new List<Accessory>(); cartOrderDetails = new List<OrderDetail>();
            return Redirect("/Home/Index");
        }

        public ActionResult AddtoCartC()
        {
            // pid must be present and numeric, otherwise this line throws; an id with no matching
            // row leaves detail null, and the next lines then throw.
            int ss = Convert.ToInt32(Request["pid"].ToString());
            var detail = ctx.Clohtes.Find(ss);

            // Only Name and Price are copied into a fresh object, so the cart holds plain values
            // rather than the entity loaded from the context.
            Clohte product = new Clohte();
            product.Name = detail.Name;
            product.Price = detail.Price;
            


            cartClothes.Add(product);
            return Redirect("/Clothing/Clothing");
        }
        public ActionResult AddtoCartS()
        {
            int ss = Convert.ToInt32(Request["pid"].ToString());
            var detail = ctx.Shoes.Find(ss);

            Sho product = new Sho();
            product.Name = detail.Name;
            product.Price = detail.Price;

            cartShoes.Add(product);
            // Stores the last added name under the abc key, prefixed with "abc;".
            Session["abc"] = "abc;"+product.Name;
            return Redirect("/MenShoes/MenShoes");
        }
        public ActionResult AddtoCartA()
        {
            int ss = Convert.ToInt32(Request["pid"].ToString());
            var detail = ctx.Accessories.Find(ss);

            Accessory product = new Accessory();
            product.Name = detail.Name;
            product.Price = detail.Price;
           

            cartAccessories.Add(product);
            Session["abc"] = "abc;" + product.Name;

            return Redirect("/MenAccessories/MenAccessories");
        }

        /// <summary>
        /// Builds the checkout lines afresh from the cart on each visit.
        /// </summary>
        public ActionResult CheckOut()
        {
            cartOrderDetails = new List<OrderDetail>();
            // Lines are appended clothes first, then shoes, then accessories.
            foreach (var item in cartClothes)
            {
                OrderDetail op = new OrderDetail();
                op.Name = item.Name;
                op.Price = item.Price;               
                cartOrderDetails.Add(op);
            }
            foreach (var item in cartShoes)
            {
                OrderDetail op = new OrderDetail();
                op.Name = item.Name;
                op.Price = item.Price;               
                cartOrderDetails.Add(op);
            }
            foreach (var item in cartAccessories)
            {
                OrderDetail op = new OrderDetail();
                op.Price = item.Price;
                op.Name = item.Name;
                
                cartOrderDetails.Add(op);
            }

            return View(cartOrderDetails);
        }

        public ActionResult GenBill()
        {
            int price = 0;
            // One OrderDetail stands for the whole order: its Price becomes the total and its Name
            // the item names joined with commas.
            OrderDetail con = new OrderDetail();
            foreach (OrderDetail item in cartOrderDetails)
            {
                // For lines Shirt "100" and Belt "250", price ends at 350 and Name at
                // "Shirt,Belt,", since a null Name concatenates as empty; each price must convert
                // to an int.
                price += Convert.ToInt32(item.Price);
                con.Name = con.Name + item.Name+",";
            }
            con.Price = price.ToString();

            // Stores today's date at midnight, formatted by the current culture.
            DateTime myDateTime = DateTime.Today;
            con.Date = myDateTime.ToString();
            if(Session["userId"] == null)
            {
                con.UserId = 2;

            }
            else
            {
                // Session userId must hold a boxed int, or this cast throws.
                con.UserId = (int)Session["userId"];
            }

            // The order is saved once and the cart emptied, so a reload saves nothing again.
            if (cartOrderDetails.Count > 0) orders.SaveOrder(con);
            // The carts are emptied even when nothing was saved.
            cartClothes = new List<Clohte>(); cartShoes = new List<Sho>(); cartAccessories = new List<Accessory>(); cartOrderDetails = new List<OrderDetail>();
            // The total reaches the view both through ViewBag.sum and as the model.
            ViewBag.sum = price;
            return View(price);
        }

               

    }
}
