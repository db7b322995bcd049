/*
 * Plain username and password pair with no validation rules attached.
 */
using System.Web;

namespace EADProject.Models
{
    public class user1
    {
        public string username { get; set; }
        public string password { get; set; }
    }
}
