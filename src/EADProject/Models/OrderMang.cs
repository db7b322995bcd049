/*
 * Persists one OrderDetail by adding it to a fresh context and saving at once.
 */
using System.Web;

namespace EadProject.Models
{
    public class OrderMang:IOrderMang
    {
        public void SaveOrder(OrderDetail o) {
            using (serviceEntities2 se = new serviceEntities2()) {
                se.OrderDetails.Add(o);
                se.SaveChanges();
            }
        }
    }
}
