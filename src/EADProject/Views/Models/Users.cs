/*
 * Holds a user account row, with a separate class of Required rules for the email and password
 * fields.
 */
using System.ComponentModel.DataAnnotations;
using System.Web;
namespace EADProject.Views.Models
{
    public partial class Users
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Email { get; set; }
        public string Gender { get; set; }
        public string Password { get; set; }
        public string DOB { get; set; }
    }
    /// <summary>
    /// Required checks for Email and Password, carrying the error messages shown when either is
    /// empty.
    /// </summary>
    public class UserMetaData
    {
        [Required(ErrorMessage="Enter Valid email")]
        public string Email { get; set; }
        [Required(ErrorMessage ="Enter Valid Password")]
        public string Password { get; set; }
    }
}
