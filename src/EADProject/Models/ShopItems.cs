/*
 * Shop entities in the EadProject.Models namespace, kept apart from the EADProject.Models classes
 * because C# namespaces are case-sensitive. Clothes, shoes and accessories share one shape, with
 * Price as text and Images as a stored path. OrderDetail also keeps Price and Date as strings and
 * links to a user through UserId.
 */
namespace EadProject.Models
{
    public partial class Clohte
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Price { get; set; }
        public string Images { get; set; }
    }

    public partial class Sho
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Price { get; set; }
        public string Images { get; set; }
    }

    public partial class Accessory
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Price { get; set; }
        public string Images { get; set; }
    }

    public partial class User
    {
        public int Id { get; set; }
        public string username { get; set; }
        public string password { get; set; }
    }

    public partial class OrderDetail
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Price { get; set; }
        public string Date { get; set; }
        public int UserId { get; set; }
    }
}
