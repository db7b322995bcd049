/*
 * Contract for username checks, adding bookings and cancelling tickets from a booking.
 */
using System.Web;
namespace EADProject.Models.Reservations
{
    public interface IprReservation
    {
        bool validateUser(string name);
        void addReservation(Reservation r);
        bool cancelTickets(string uname,string contact,string tickets);

    }
}
