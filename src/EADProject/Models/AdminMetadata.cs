/*
 * Links the admin entity to a buddy metadata class, so MVC validation shows a message when
 * username or password is empty; Id has no rule.
 */
using System.Web;
using System.ComponentModel.DataAnnotations;

namespace EADProject.Models
{
    [MetadataType(typeof(AdminMetadata))]
    public class admin
    {
        public int Id { get; set; }
        public string username { get; set; }
        public string password { get; set; }
    }

    public class AdminMetadata
    {
        public int Id { get; set; }

        [Required(ErrorMessage = "Kindly enter username")]
        public string username { get; set; }

        [Required(ErrorMessage = "Kindly enter password")]
        public string password { get; set; }
    }
	
}
