/*
 * Contract for administrator data work: saving, listing, updating, deleting and checking products,
 * listing orders, and marking an order delivered by id.
 */
using System.Collections.Generic;
using System.Web;

namespace EadProject.Models
{
    public interface IAdminRepository
    {
        void SaveProduct(Product product);
        List<Product> getAllProducts();
        bool Delete(Product p);
        bool UPDsearch(Product product);
        List<Order> getAllOrders();
        void deliverProduct(int id);
        void UpdateProduct(Product product);
    }
}
