/*
 * A train timetable row for one route. Departure, Arrival and Duration are plain strings, so they
 * compare as text.
 */
namespace EADProject.Models
{
    public partial class Timing
    {
        public int Id { get; set; }
        public string TrainName { get; set; }
        public string From { get; set; }
        public string To { get; set; }
        public string Departure { get; set; }
        public string Arrival { get; set; }
        public string Duration { get; set; }
    }
}
