/*
 * Validation rules for user fields: username, password, credit card number and email are all
 * required, and email is marked as an email address for input and display.
 */
using System.Web;
using System.ComponentModel.DataAnnotations;

namespace EADProject.Models
{
    public class userMetadata
    {
        public int Id { get; set; }

        [Required(ErrorMessage = "Kindly enter username1")]
        public string username { get; set; }

        [Required(ErrorMessage = "Kindly enter password1")]
        public string password { get; set; }


        [Required(ErrorMessage = "Kindly enter credit card number")]
        public string creditCard { get; set; }

        [DataType(DataType.EmailAddress)]
        [Required(ErrorMessage = "Kindly enter email address")]
        public string email { get; set; }
    }
}
