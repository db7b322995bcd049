/*
 * Contract for listing a user's bookings and comments and deleting a booking by id.
 */
using EADProject.Models;
using System.Collections.Generic;
using System.Web;
namespace EADProject.Models.Users
{
    public interface IprUser
    {
        List<Reservation> GetMyReservations(string name);
        bool DeleteReservation(int id);
        List<Comment> GetMyComments(string name);
    }
}
