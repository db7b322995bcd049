/*
 * Customer-side data access over the Entity Framework context. Each method opens its own
 * Database1Entities2, does one query or change, and disposes the context before returning, so
 * calls share no state. An order is added by addToCart, then either marked "Ordered" by
 * orderProduct or deleted by cancelProduct. An unknown id is ignored.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Data.Entity;
using System.Web.Mvc;


namespace EadProject.Models
{

    public class CustomerRepository :ICustomerRepository
    {

        public void SignUp(Customer customer)
        {
            using (Database1Entities2 c = new Database1Entities2())
            {
                c.Customers.Add(customer);
                c.SaveChanges();
            }
        }
        public List<Product> getAllProducts()
        {
            using(Database1Entities2 c= new Database1Entities2())
            {
                // ToList runs the query while the context is still open, so the returned list is
                // complete and no longer tracked once the using block ends.
                List<Product> result = c.Products.ToList();
                return result;
            }
        }
        public Product getProduct(String ProductName)
        {
            using (Database1Entities2 c = new Database1Entities2())
            {
                // Returns null when no product has that name. If several products match, it
                // returns the first one found.
                return c.Products.FirstOrDefault(x=>x.ProductName==ProductName);
            }
            
        }
        public void addToCart(Order o)
        {
            using (Database1Entities2 c = new Database1Entities2())
            {
                c.Orders.Add(o);
                c.SaveChanges();
            }
        }
        public List<Order> getAllOrders()
        {
            using (Database1Entities2 c = new Database1Entities2())
            {
                List<Order> AllOrders = c.Orders.ToList();
                return AllOrders;
            }
        }
        public void cancelProduct(int id)
        {
            using (Database1Entities2 c = new Database1Entities2())
            {
                
                Order o = c.Orders.Where(x=>x.Id==id).FirstOrDefault();
                // A missing id returns quietly, so cancelling twice causes no error.
                if (o == null) return;
                c.Orders.Remove(o);
                c.SaveChanges();
            }
        }
        public void orderProduct(int id)
        {
            using (Database1Entities2 c = new Database1Entities2())
            {

                Order o = c.Orders.Where(x => x.Id == id).FirstOrDefault();
                if (o == null) return;
                // Only Status changes. SaveChanges writes it because this same context loaded and
                // tracks the order.
                o.Status = "Ordered";
                c.SaveChanges();
            }
        }
         
    }
}
