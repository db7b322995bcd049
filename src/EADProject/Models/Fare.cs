/*
 * A fare row for one train, route and class; From_ holds the origin and Fare1 the amount.
 */
namespace EADProject.Models
{
    public partial class Fare
    {
        public int Id { get; set; }
        public string TrainName { get; set; }
        public string From_ { get; set; }
        public string To { get; set; }
        public string Class { get; set; }
        public double Fare1 { get; set; }
    }
}
