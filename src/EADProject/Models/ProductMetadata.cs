/*
 * Product entity paired with a buddy metadata class, whose Required attributes make MVC validation
 * reject a product missing its category, description or price.
 */
using System;
using System.Web;
using System.ComponentModel.DataAnnotations;


namespace EADProject.Models
{
    [MetadataType(typeof(productMetadata))]
    public class product
    {
        public int PId { get; set; }
        public string catogary { get; set; }
        public string discription { get; set; }
        public string path { get; set; }
        /// <summary>
        /// UserRepository.SaveProduct always sets this to 1 before inserting, whatever the caller
        /// supplied.
        /// </summary>
        public int avaliable { get; set; }
        public int price { get; set; }
        /// <summary>
        /// Nullable, so a product can be stored with no customer linked.
        /// </summary>
        public Nullable<int> cutomerId { get; set; }
    }

    public class productMetadata
    {
        public int PId { get; set; }

        [Required(ErrorMessage = "Kindly enter catogary")]
        public string catogary { get; set; }

        [Required(ErrorMessage = "Kindly enter description")]
        public string discription { get; set; }

        /// <summary>
        /// Path and availability carry no validation rules, so either may be left unset by the
        /// form.
        /// </summary>
        public string path { get; set; }
        public int avaliable { get; set; }

        [Required(ErrorMessage = "Kindly enter price")]
        public int price { get; set; }
        public Nullable<int> cutomerId { get; set; }
    }
}
