/*
 * Reads and writes users, movies and actors for the controllers through Entity Framework. Each
 * method creates its own Database1Entities context, runs one query or change, and calls
 * SaveChanges when it writes. Lookups match on exact Name or Email. The search and delete methods
 * tolerate a miss, but the find and update methods throw on one.
 */
using EADProject.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace EADProject.Views.Models
{
    public class DAL:IDAL
    {
        public bool signin(Users u)
        {
            Database1Entities ob = new Database1Entities();
            // A user matches only when both Email and Password are equal to the stored values.
            var n = ob.Users1.Where(x => x.Email.Equals(u.Email) && x.Password.Equals(u.Password)).FirstOrDefault();
            if (n == null)
            {
                return false;
            }
            // Writes the stored Id back into the caller's object, which is how HomeController
            // learns the Id.
            u.Id = n.Id;
            return true;
        }
        public void signup(Users u)
        {
            Database1Entities ob = new Database1Entities();
            ob.Users1.Add(u);
            ob.SaveChanges();
        }

        public bool check(String email)
        {
            
            Database1Entities ob = new Database1Entities();
            var res = ob.Users1.Where(x => x.Email == email);
            // Any existing row with this email gives false, so true means the email is not yet
            // taken.
            if(res.Count()!=0)
            {
                return false;
            }
            return true;
        }
        public void addmovies(Movies m)
        {
            Database1Entities ob = new Database1Entities();
            ob.Movies1.Add(m);
            ob.SaveChanges();
        }
        public void addactor(Actors m)
        {
            Database1Entities ob = new Database1Entities();
            ob.Actors1.Add(m);
            ob.SaveChanges();
        }
        public Movies search(String name)
        {
            Database1Entities ob = new Database1Entities();
            // FirstOrDefault yields null on a miss, and the null is passed through to the caller.
            Movies m = ob.Movies1.Where(x => x.Name.Equals(name)).FirstOrDefault();
            if (m != null)
            {
                return m;
            }
            return null;
        }
        public Movies findMovie(String name)
        {
            Database1Entities ob = new Database1Entities();
            // First throws InvalidOperationException when no movie has the name, unlike search.
            Movies m = ob.Movies1.Where(x => x.Name.Equals(name)).First();
            return m;
        }
        public Actors findActor(String name)
        {
            Database1Entities ob = new Database1Entities();
            Actors m = ob.Actors1.Where(x => x.Name.Equals(name)).First();
            return m;
            
        }
        public Movies updateMovieImage(String image, String name)
        {
            Database1Entities ob = new Database1Entities();
            Movies m = ob.Movies1.Where(x => x.Name.Equals(name)).First();
            // The entity is tracked by this context, so changing Image and saving writes only that
            // change to the first match.
            m.Image = image;
            ob.SaveChanges();
            return m;
        }
        public Actors updateActorImage(String image, String name)
        {
            Database1Entities ob = new Database1Entities();
            Actors m = ob.Actors1.Where(x => x.Name.Equals(name)).First();
            m.Image = image;
            ob.SaveChanges();
            return m;
        }
        public bool deleteMovie(String name)
        {
            Database1Entities ob = new Database1Entities();
            // With duplicate names only the first match is removed; false means nothing matched,
            // and the controllers ignore the result.
            Movies m = ob.Movies1.Where(x => x.Name.Equals(name)).FirstOrDefault();
            if (m != null)
            {
                ob.Movies1.Remove(m);
                ob.SaveChanges();
                return true;
            }
            return false;
        }
        public bool deleteActor(String name)
        {
            Database1Entities ob = new Database1Entities();
            Actors m = ob.Actors1.Where(x => x.Name.Equals(name)).FirstOrDefault();
            if (m != null)
            {
                ob.Actors1.Remove(m);
                ob.SaveChanges();
                return true;
            }
            return false;
        }
    }
}
