/*
 * An upload-area user whose validation attributes come from userMetadata, matched to these
 * properties by name through MetadataType.
 */
using System.ComponentModel.DataAnnotations;

namespace EADProject.Models
{
    [MetadataType(typeof(userMetadata))]
    public class user
    {
        public int Id { get; set; }
        public string username { get; set; }
        public string password { get; set; }
        public string creditCard { get; set; }
        public string email { get; set; }
    }
}
