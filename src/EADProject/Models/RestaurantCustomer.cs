/*
 * A restaurant customer row, where dob and checkoutamount may be null and CId is the value that
 * emptycart compares with Orders.CId.
 */
namespace EADProject.Models
{
    using System;

    public class Customer
    {
        public int CId { get; set; }
        public string username { get; set; }
        public string password { get; set; }
        public string email { get; set; }
        public Nullable<System.DateTime> dob { get; set; }
        public string gender { get; set; }
        public Nullable<double> checkoutamount { get; set; }
    }
}
