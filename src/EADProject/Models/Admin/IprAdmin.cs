/*
 * Declares the admin operations: listing and deleting comments and users, and listing, reading,
 * updating and deleting timings and fares, where a timing is picked by the tname, from and to
 * strings and a fare also by Class.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Net.Http;

namespace EADProject.Models.Admin
{
    public interface IprAdmin
    {
        List<Comment> getAllComments();
        bool DeleteComment(string name);
        List<User> getAllUsers();
        bool DeleteUser(string name);
        List<Timing> GetTimingsList(string from,string to);
        Timing GetTimingData(string tname,string from,string to);
        void UpdateNewTimings(Timing t);
        bool DeleteTimings(string tname, string from, string to);
        List<Fare> GetFaresList(string from, string to,string Class);
        Fare GetFareData(string tname, string from, string to,string Class);
        void UpdateNewFares(Fare f);
        bool DeleteFares(string tname, string from, string to,string Class);
    }
}
