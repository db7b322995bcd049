/*
 * Contract for listing and adding clothes, shoes and accessories, the three shop item tables, and
 * for deleting them by name.
 */
using System.Collections.Generic;
using System.Web;

namespace EadProject.Models
{
    public interface IProdManag
    {
        List<Clohte> ShowClothe();
        List<Sho> ShowShoe();
        List<Accessory> ShowAccessory();
        void AddClothe(Clohte c);
        void AddShoes(Sho c);
        void AddAccessories(Accessory c);
        void DeleteClothe(string name);
        void DeleteShoe(string shoe);
        void DeleteAccessory(string acc);
    }
}
