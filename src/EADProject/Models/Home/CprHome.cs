/*
 * Implements the account operations on one PRDBEntities1 context held per instance: a login check
 * on username and password, an existence check on username alone, and registration, which inserts
 * a User and saves it immediately.
 */
using EADProject.Models;
using System.Linq;
using System.Web;

namespace EADProject.Models.Home
{
    public class CprHome : IprHome
    {
        private PRDBEntities1 entity=new PRDBEntities1();
        bool IprHome.validateUser(User u)
        {
            // Both fields must match, so a row with the right Username but a different Password is
            // filtered out and the method returns false.
            var list = entity.Users.Where(y => y.Username == u.Username && y.Password==u.Password).ToList();
            foreach(User l in list)
            {
                if (l.Username == u.Username && l.Password==u.Password)
                {
                    return true;
                }
            }
            return false;
        }

        bool IprHome.validateUser(string uname)
        {
            var list = entity.Users.Where(y => y.Username == uname).ToList();
            foreach (User l in list)
            {
                if (l.Username == uname)
                {
                    return true;
                }
            }
            return false;
        }

        void IprHome.addUser(User u)
        {
            entity.Users.Add(u);
            entity.SaveChanges();
        }
    }
}
