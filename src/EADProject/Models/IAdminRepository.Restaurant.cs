/*
 * Admin-side contract for listing, saving, finding by id, updating and deleting DishProduct
 * entities.
 */
using System.Collections.Generic;
using System.Web;

namespace EADProject.Models
{
    public interface IAdminRepository
    {
        List<DishProduct> dishproductlist();
        void savedish(DishProduct d);
         DishProduct find_update_id(int id);
         void update_func(DishProduct dishpro);
         void delete_func(DishProduct dishpro);
    }
}
