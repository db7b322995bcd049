/*
 * Handles customer sign-up and listing, admin listing and cart emptying, each on a fresh
 * Database1Entities context.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace EADProject.Models
{
    public class CustomerRepository:ICustomerRepository
    {
        /// <summary>
        /// The customer is inserted exactly as given, with no check for a duplicate username or
        /// email.
        /// </summary>
        public void signup_func(Customer c)
        {
            Database1Entities db1 = new Database1Entities();
            var db = db1.Customers;
            db.Add(c);
            db1.SaveChanges();
        }



        public List<Customer> customerlist()
        {
            Database1Entities db1 = new Database1Entities();
            var db = db1.Customers;
            var query = db.ToList();
            return query;
        }



        public List<admin> adminlist()
        {
            Database1Entities db1 = new Database1Entities();
            var db = db1.Admins;
            var query = db.ToList();
            return query;
        }




        /// <summary>
        /// Deletes every Orders row whose CId equals id and saves once at the end. An id with no
        /// orders leaves nothing to save.
        /// </summary>
        public void emptycart(int id)
        {
            Database1Entities db1 = new Database1Entities();
            var query = from j in db1.Orders where j.CId == id select j;
            foreach (var q in query)
            {
                db1.Orders.Remove(q);
            }
            db1.SaveChanges();

        }
    }
}
