using System.Web;

namespace EadProject.Models
{
    public interface Iointerface
    {
        void SaveOrder(OrderDetail o);
    }
}
