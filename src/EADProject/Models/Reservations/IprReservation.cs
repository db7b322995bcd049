using System.Web;
namespace EADProject.Models.Reservations
{
    public interface IprReservation
    {
        bool validateUser(string name);
        void addRegisteration(Reservation r);
        bool getListIfUserExist(string uname,string contact,string cancelReservation);

    }
}
