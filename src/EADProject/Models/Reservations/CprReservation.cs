/*
 * Handles bookings on a per-instance PRDBEntities1 context: it checks that a username exists,
 * inserts a Reservation with an immediate save, and cancels part of a booking by lowering its
 * stored ticket count.
 */
using System;
using System.Linq;
using System.Web;
using EADProject.Models;
namespace EADProject.Models.Reservations
{
    public class CprReservation : IprReservation
    {
        private PRDBEntities1 entity = new PRDBEntities1();
        bool IprReservation.validateUser(string name)
        {
            var list = entity.Users.Where(y => y.Username == name).ToList();
            foreach (User l in list)
            {
                if (l.Username == name)
                {
                    return true;
                }
            }
            return false;
        }

        public void addReservation(Reservation r)
        {
            entity.Reservations.Add(r);
            entity.SaveChanges();
        }

        bool IprReservation.cancelTickets(string uname,string contact,string tickets)
        {
            var list = entity.Reservations.Where(y => y.Username == uname && y.ContactNo==contact);
            int nooftickets = 0;
            // A non-numeric tickets string leaves canc at 0, which fails the canc > 0 test, so
            // nothing changes and false is returned.
            int.TryParse(tickets, out int canc);
            bool status = false;
            foreach(Reservation r in list)
            {
                nooftickets = Convert.ToInt32(r.NoOfTickets);
                // Only the first matching booking that holds at least canc tickets is reduced; for
                // example, "5" with tickets "2" becomes "3", and cancelling all 5 leaves "0" while
                // keeping the row.
                if (canc > 0 && canc <= nooftickets)
                {
                    nooftickets = nooftickets - canc;
                    r.NoOfTickets = Convert.ToString(nooftickets);
                    status = true;
                    break;
                }
            }
            // Runs even when no booking changed.
            entity.SaveChanges();
            return status;
        }
    }
}
