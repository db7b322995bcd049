/*
 * Implements the repository with a fresh Entity Framework context per call, disposed on return, so
 * no tracked entities carry over between calls. Saves insert and commit at once; the credential
 * and username checks run a filtered query and keep the last match, while category search loads
 * its results before the context closes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace EADProject.Models
{
    public class UserRepository : IUserRepository
    {
        public void Save(user user)
        {
            using (Database1Entities2 db = new Database1Entities2())
            {
                db.users.Add(user);
                db.SaveChanges();
            }
        }

        public void SaveProduct(product p)
        {
            using (Database1Entities2 db = new Database1Entities2())
            {
                // Every newly saved product is marked available with 1, overwriting any value the
                // caller set.
                p.avaliable = 1;
                db.products.Add(p);
                db.SaveChanges();
            }
        }

        public bool ValidateAdmin(string user, string pass)
        {
            using (Database1Entities2 dc = new Database1Entities2())
            {
                var a = from b in dc.admins where b.username.Equals(user) && b.password.Equals(pass) select b;
                admin ad = null;
                // The loop leaves ad holding the last matching row, or null when nothing matched;
                // if several rows match, any one counts as success.
                foreach (var b in a)
                {
                    ad = b;
                }

                if (ad != null)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        public user ValidateUser(string user, string pass)
        {
            using (Database1Entities2 dc = new Database1Entities2())
            {
                var a = from b in dc.users where b.username.Equals(user) && b.password.Equals(pass) select b;
                user u = null;
                // As in ValidateAdmin, the last matching user is kept; null tells the caller the
                // login failed.
                foreach (var b in a)
                {
                    u = b;
                }

                return u;
            }
        }


        public List<product> searchProduct(string s)
        {
            using (Database1Entities2 dc = new Database1Entities2())
            {
                var a = from b in dc.products where b.catogary.Equals(s) select b;

                // ToList runs the query while the context is still open; returning the deferred
                // query would fail once the context is disposed.
                return a.ToList();
            }
        }

        public bool checkUserName(string name)
        {
            using (Database1Entities2 dc = new Database1Entities2())
            {
                user u = null;
                var users = from x in dc.users where x.username.Equals(name) select x;
                foreach(var x in users)
                {
                    u = x;
                }

                // True means the name is taken: if "alice" is stored once, checkUserName("alice")
                // returns true.
                if(u != null)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }


    }//end class
}
