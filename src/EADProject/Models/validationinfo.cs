/*
 * Carries data annotation rules for a user's sign-up fields, with username and email required.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Web;
using System.Web.Mvc;

namespace EADProject.Models
{
    public class validationinfo
    {
        [Required]
        public string username { get; set; }

        public string password { get; set; }

        [DisplayName("Email :")]
        [Required]
        [EmailAddress(ErrorMessage = "Invalid Email")]
        [Remote("CheckUserName", "Account")]
        public string email { get; set; }

        public string Address { get; set; }
        /// <summary>
        /// The phone number must be between 3 and 12 characters long.
        /// </summary>
        [StringLength(12, MinimumLength = 3)]
        public string phoneno { get; set; }

    }
}
