/*
 * Holds a movie row.
 */
using System.Web;
using System.ComponentModel.DataAnnotations;
namespace EADProject.Views.Models
{
    public class Movies
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Year { get; set; }
        public string Director { get; set; }
        public string Producer { get; set; }
        public string Actors { get; set; }
        public string Music { get; set; }
        public string Image { get; set; }
        public string Trailor { get; set; }
        public string Budget { get; set; }
        public string Revenue { get; set; }
        /// <summary>
        /// Rating is the only numeric field besides Id; Year, Budget and Revenue are stored as text
        /// exactly as submitted.
        /// </summary>
        public int Rating { get; set; }

    }
}
