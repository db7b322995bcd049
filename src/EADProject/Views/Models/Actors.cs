/*
 * Holds an actor row; the date of birth, gender and famous movies are kept as plain strings.
 */
namespace EADProject.Views.Models
{
    public partial class Actors
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string DOB { get; set; }
        public string Famous_Movies { get; set; }
        public string Awards { get; set; }
        public string Gender { get; set; }
        public string Country { get; set; }
        public string Image { get; set; }
    }
}
