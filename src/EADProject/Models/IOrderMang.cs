/*
 * Contract for persisting a single OrderDetail row.
 */
using System.Web;

namespace EadProject.Models
{
    public interface IOrderMang
    {
        void SaveOrder(OrderDetail o);
    }
}
