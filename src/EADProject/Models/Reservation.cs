/*
 * Entity for one booking row; NoOfTickets is a string that is parsed as an integer when tickets
 * are cancelled, and Username together with ContactNo finds a booking.
 */
using System;

namespace EADProject.Models
{
    public partial class Reservation
    {
        public int Id { get; set; }
        public string ReservationCenter { get; set; }
        public string From { get; set; }
        public string To { get; set; }
        public Nullable<System.DateTime> DepartureDate { get; set; }
        public string TrainName { get; set; }
        public string Class { get; set; }
        public string NoOfTickets { get; set; }
        public string Username { get; set; }
        public string ContactNo { get; set; }
    }
}
