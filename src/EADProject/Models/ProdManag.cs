/*
 * Lists, adds and deletes three product kinds: clothes, shoes and accessories. Every call opens
 * and disposes its own context, so no entity stays tracked between calls. Lists are materialized
 * before disposal, so callers receive in-memory objects. Deletes look products up by exact Name
 * and do nothing when none matches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace EadProject.Models
{
    public class ProdManag : IProdManag
    {
        public List<Clohte> ShowClothe()
        {

            using (serviceEntities2 se = new serviceEntities2())
            {

                // ToList must run inside the using block, because a deferred query returned here
                // would fail once the context is disposed.
                var data = se.Clohtes.Select(x => x).ToList();

                return data;
            }
        }

        public List<Sho> ShowShoe()
        {

            using (serviceEntities2 se = new serviceEntities2())
            {

                var data = se.Shoes.Select(x => x).ToList();

                return data;
            }
        }

        public List<Accessory> ShowAccessory()
        {

            using (serviceEntities2 se = new serviceEntities2())
            {

                var data = se.Accessories.Select(x => x).ToList();

                return data;
            }
        }

        public void AddClothe(Clohte c)
        {
            using (serviceEntities2 se = new serviceEntities2())
            {
                // Add then SaveChanges inserts the row immediately, and any database error
                // propagates to the caller.
                se.Clohtes.Add(c);
                se.SaveChanges();
            }
        }

        public void AddShoes(Sho c)
        {
            using (serviceEntities2 se = new serviceEntities2())
            {
                se.Shoes.Add(c);
                se.SaveChanges();
            }
        }
        public void AddAccessories(Accessory c)
        {
            using (serviceEntities2 se = new serviceEntities2())
            {
                se.Accessories.Add(c);
                se.SaveChanges();
            }
        }
        public void DeleteClothe(string prod)
        {
            using (serviceEntities2 se = new serviceEntities2())
            {
                // Only the first product whose Name equals prod is removed; other rows with the
                // same name remain.
                Clohte c = se.Clohtes.FirstOrDefault(x => x.Name.Equals(prod));
                // A missing name returns before SaveChanges, so the caller gets no error and
                // nothing changes.
                if (c == null) return;
                se.Clohtes.Remove(c);
                se.SaveChanges();
            }

        }
        public void DeleteShoe(string prod)
        {
            using (serviceEntities2 se = new serviceEntities2())
            {
                Sho c = se.Shoes.FirstOrDefault(x => x.Name.Equals(prod));
                if (c == null) return;
                se.Shoes.Remove(c);
                se.SaveChanges();
            }

        }
        public void DeleteAccessory(string prod)
        {
            using (serviceEntities2 se = new serviceEntities2())
            {
                Accessory c = se.Accessories.FirstOrDefault(x => x.Name.Equals(prod));
                if (c == null) return;
                se.Accessories.Remove(c);
                se.SaveChanges();
            }

        }

    }
}
