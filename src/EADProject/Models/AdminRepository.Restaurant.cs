/*
 * Stores dish products, with every method opening its own Database1Entities context, so no entity
 * stays tracked between calls. update_func and delete_func therefore attach the passed object
 * themselves: update marks all of its columns modified, and delete attaches and then removes it,
 * both matched by key.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace EADProject.Models
{
    public class AdminRepository:IAdminRepository
    {
        public List<DishProduct> dishproductlist()
        {
            Database1Entities db1 = new Database1Entities();
            var db = db1.DishProducts;
            var query = db.ToList();
            return query;
        }
        

        public void savedish(DishProduct d)
        {
            Database1Entities db1 = new Database1Entities();
            var db = db1.DishProducts;
            db.Add(d);
            db1.SaveChanges();

        }


        public  DishProduct find_update_id(int id)
        {
            Database1Entities db1 = new Database1Entities();
            var db = db1.DishProducts;
            // Find looks the row up by primary key and gives null when no row has that id.
            DishProduct up = db.Find(id);
            return up;
        }


        public  void update_func(DishProduct dishpro)
        { 
            Database1Entities db1 = new Database1Entities();
            db1.Entry(dishpro).State = System.Data.Entity.EntityState.Modified;
            db1.SaveChanges();
        }

        public void delete_func(DishProduct dishproduct)
        {

            Database1Entities db1 = new Database1Entities();
            var db = db1.DishProducts;
            db.Attach(dishproduct);
            db.Remove(dishproduct);
            db1.SaveChanges();
        }
    }
}
