/*
 * Serves a user's own data from a per-instance PRDBEntities1 context: their bookings and comments,
 * each returned as fresh copies of the matching rows, and deletion of a booking by key.
 */
using EADProject.Models;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace EADProject.Models.Users
{
    public class CprUser : IprUser
    {
        private PRDBEntities1 entity = new PRDBEntities1();
        public List<Reservation> GetMyReservations(string name)
        {
            // Building new Reservation objects instead of returning the queried ones gives the
            // caller instances the context does not track, so editing them changes nothing in the
            // database.
            List<Reservation> reservation = new List<Reservation>();
            var list = entity.Reservations.Where(y => y.Username == name);
            foreach (Reservation r in list)
            {
                Reservation temp = new Reservation();
                temp.Id = r.Id;
                temp.ReservationCenter = r.ReservationCenter;
                temp.From = r.From;
                temp.To = r.To;
                temp.DepartureDate = r.DepartureDate;
                temp.TrainName = r.TrainName;
                temp.Class = r.Class;
                temp.NoOfTickets = r.NoOfTickets;
                temp.Username = r.Username;
                temp.ContactNo = r.ContactNo;
                reservation.Add(temp);
            }
            return reservation;
        }

        public List<Comment> GetMyComments(string name)
        {
            List<Comment> comment = new List<Comment>();
            // Comments are matched on Name, and only the four properties below are carried over.
            var list=entity.Comments.Where(y => y.Name == name);
            foreach(Comment c in list)
            {
                Comment temp = new Comment();
                temp.Name = c.Name;
                temp.Email = c.Email;
                temp.Comment1 = c.Comment1;
                temp.RegisteredUser = c.RegisteredUser;
                comment.Add(temp);
            }
            return comment;
        }

        public bool DeleteReservation(int id)
        {
            // Find looks up by primary key and checks tracked entities before querying; a missing
            // id returns false without saving.
            Reservation delreserv = entity.Reservations.Find(id);
            if (delreserv == null) return false;
            entity.Reservations.Remove(delreserv);
            entity.SaveChanges();
            return true;
            
        }
    }
}
