/*
 * Stores and looks up users through short-lived contexts. CheckUser counts rows matching both
 * username and password so the caller can require exactly one. getUser then fetches the first such
 * row. checkName finds a user by username alone and returns null when absent.
 */
using System;
using System.Linq;
using System.Web;

namespace EadProject.Models
{
    public class UserRepository :IUserRepository
    {
        /// <summary>
        /// CheckUser copies each match's Id and username into this instance field, so with several
        /// matches the last one wins.
        /// </summary>
        User user = new User();
        public void  Save(User u) {
            using (serviceEntities2 se = new serviceEntities2())
            {

                try
                {
                    se.Users.Add(u);
                    se.SaveChanges();
                }
                catch (Exception) {
                    // A bare throw keeps the original stack trace, so errors from Add or
                    // SaveChanges reach the caller unchanged.
                    throw;
                }

            }
        }
        public int CheckUser(User u) {
            int c =0; 
            using (serviceEntities2 se = new serviceEntities2()) {
                IQueryable<User> users = se.Users.Where(x => x.username == u.username && x.password == u.password);
                foreach (User x in users)
                { 
                    if(x.username==u.username && x.password==u.password){
                        user.Id = x.Id;
                        user.username = x.username;
                        c++;
                }
                }
            }
            return c;
        }
        public User checkName(string s){
            using (serviceEntities2 se = new serviceEntities2()) { 
                User found = se.Users.FirstOrDefault(x=>x.username==s);
                return found;
            }
        }
        public User getUser(User u) {
            using (serviceEntities2 se = new serviceEntities2())
            {
                // First throws InvalidOperationException when nothing matches, unlike the
                // FirstOrDefault in checkName.
                User found = se.Users.First(x => x.username == u.username && x.password == u.password);
                return found;
            }
        }
    }
    public interface IUserRepository {
        void Save(User u);
         int CheckUser(User u);
        User checkName(string s);
        User getUser(User u);

    }
}
