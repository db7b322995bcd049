/*
 * Stores and reads products and orders. Each method opens its own Database1Entities2 context and
 * disposes it at the end of its using block, so calls share no state. Products are found by
 * ProductName, not Id: Delete, UPDsearch and UpdateProduct all use the first product whose name
 * matches. Orders are found by Id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace EadProject.Models
{
    public class AdminRepository:IAdminRepository
    {
        public void SaveProduct(Product product)
        {
            using (Database1Entities2 db = new Database1Entities2())
            {
                db.Products.Add(product);
                // Saves at once; the insert is not queued.
                db.SaveChanges();

            }
        }
        public List<Product> getAllProducts()
        {
            using (Database1Entities2 db = new Database1Entities2())
            {
                // ToList runs the query before the context is disposed.
                List<Product> list = db.Products.ToList();
                return list;

            }
        }

        public Boolean Delete(Product p)
        {
            using (Database1Entities2 db = new Database1Entities2())
            {

                // Only the name from p is used; its other fields are ignored.
                Product p1 = db.Products.Where(x =>x.ProductName == p.ProductName).FirstOrDefault();
                if (p1 != null)
                {
                    db.Products.Remove(p1);
                    db.SaveChanges();
                    return true;
                }
                else
                {
                    // False when no product has that name.
                    return false;
                }

            }
        }

        /// <summary>
        /// True only when a product with the given name exists.
        /// </summary>
        public Boolean UPDsearch(Product p)
        {
            using (Database1Entities2 db = new Database1Entities2())
            {

                Product p1 = db.Products.Where(x => x.ProductName == p.ProductName).FirstOrDefault();
                if (p1 != null)
                {
                    if (p1.ProductName.Equals(p.ProductName))
                    {
                        return true;
                    }
                   else
                   return false;
                }
                else
                {
                    return false;
                }

            }
        }

        public List<Order> getAllOrders()
        {
            using (Database1Entities2 db = new Database1Entities2())
            {
                List<Order> list = db.Orders.ToList();
                return list;
            }
        }

        public void deliverProduct(int id)
        {
            using (Database1Entities2 db = new Database1Entities2())
            {
                Order o = db.Orders.Where(x => x.Id == id).FirstOrDefault();
                // An unknown id does nothing and reports nothing.
                if (o == null) return;
                // Status becomes the literal "delivered".
                o.Status = "delivered";
                db.SaveChanges();
            }
        }

        public void UpdateProduct(Product product)
        {
            using (Database1Entities2 db = new Database1Entities2())
            {
                // Matched by name, so the name itself never changes; price, MorW, quantity and
                // path are copied over.
                Product p=db.Products.Where(x=>x.ProductName == product.ProductName).FirstOrDefault();
                p.Price = product.Price;
                p.MorW = product.MorW;
                p.Quantity = product.Quantity;
                p.Path = product.Path;
                db.SaveChanges();
                
            }
        }

    }
}
