/*
 * Handles admin data access for comments, users, train timings and fares through one PRDBEntities1
 * context held for the object's lifetime. Delete methods remove every row matching the given keys
 * and report whether any existed. UpdateNewTimings and UpdateNewFares are upserts: each looks the
 * row up by its key fields through the matching Get method, then either adds the new object or
 * copies values onto the tracked row, and saves.
 */
using System.Collections.Generic;
using System.Linq;

namespace EADProject.Models.Admin
{
    public class CprAdmin : IprAdmin
    {
        private PRDBEntities1 entity = new PRDBEntities1();

        public List<Comment> getAllComments()
        {
            return entity.Comments.ToList();
        }

        /// <summary>
        /// All comments with that name are removed together, so duplicates go at once. SaveChanges
        /// still runs when the list is empty, and the result is then false.
        /// </summary>
        public bool DeleteComment(string name)
        {
            var list = entity.Comments.Where(y => y.Name == name).ToList();
            entity.Comments.RemoveRange(list);
            entity.SaveChanges();
            return list.Count > 0;
        }

        public List<User> getAllUsers()
        {
            return entity.Users.ToList();
        }

        public bool DeleteUser(string name)
        {
            var list = entity.Users.Where(y => y.Username == name).ToList();
            entity.Users.RemoveRange(list);
            entity.SaveChanges();
            return list.Count > 0;
        }

        public List<Timing> GetTimingsList(string from, string to)
        {
            return entity.Timings.Where(y => y.From == from && y.To == to).ToList();
        }

        public Timing GetTimingData(string tname, string from, string to)
        {
            return entity.Timings.FirstOrDefault(y => y.TrainName == tname && y.From == from && y.To == to);
        }

        /// <summary>
        /// The key is train name plus from and to. For example, an existing X/A/B row gets its
        /// Departure, Arrival and Duration replaced while its Id stays the same; with no such row,
        /// t itself is inserted.
        /// </summary>
        public void UpdateNewTimings(Timing t)
        {
            Timing old = GetTimingData(t.TrainName, t.From, t.To);
            if (old == null)
            {
                entity.Timings.Add(t);
            }
            else
            {
                old.Departure = t.Departure;
                old.Arrival = t.Arrival;
                old.Duration = t.Duration;
            }
            entity.SaveChanges();
        }

        public bool DeleteTimings(string tname, string from, string to)
        {
            var list = entity.Timings.Where(y => y.TrainName == tname && y.From == from && y.To == to).ToList();
            entity.Timings.RemoveRange(list);
            entity.SaveChanges();
            return list.Count > 0;
        }

        public List<Fare> GetFaresList(string from, string to, string Class)
        {
            return entity.Fares.Where(y => y.From_ == from && y.To == to && y.Class == Class).ToList();
        }

        public Fare GetFareData(string tname, string from, string to, string Class)
        {
            return entity.Fares.FirstOrDefault(y => y.TrainName == tname && y.From_ == from && y.To == to && y.Class == Class);
        }

        /// <summary>
        /// The key is train name, from, to and class, and only Fare1 is copied onto an existing
        /// row.
        /// </summary>
        public void UpdateNewFares(Fare f)
        {
            Fare old = GetFareData(f.TrainName, f.From_, f.To, f.Class);
            if (old == null)
            {
                entity.Fares.Add(f);
            }
            else
            {
                old.Fare1 = f.Fare1;
            }
            entity.SaveChanges();
        }

        public bool DeleteFares(string tname, string from, string to, string Class)
        {
            var list = entity.Fares.Where(y => y.TrainName == tname && y.From_ == from && y.To == to && y.Class == Class).ToList();
            entity.Fares.RemoveRange(list);
            entity.SaveChanges();
            return list.Count > 0;
        }
    }
}
