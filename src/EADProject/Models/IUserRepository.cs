/*
 * Data operations contract: storing users and products, checking admin and user logins, category
 * search, and detecting a username already taken.
 */
using System.Collections.Generic;
using System.Web;

namespace EADProject.Models
{
    public interface IUserRepository
    {
        void Save(user u);
        void SaveProduct(product p);
        bool ValidateAdmin(string user, string pass);
        user ValidateUser(string user, string pass);
        List<product> searchProduct(string s);
        bool checkUserName(string name);
    }
}
