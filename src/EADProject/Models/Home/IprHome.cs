/*
 * Contract for login checks, username lookups and adding new users.
 */
using System.Web;

namespace EADProject.Models.Home
{
    public interface IprHome
    {
        bool validateUser(User u);
        void addUser(User u);
        bool validateUser(string uname);
    }
}
