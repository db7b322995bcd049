/*
 * Entity for a completed checkout, holding the customer, total amount and order time.
 */
namespace EADProject.Models
{
    using System;
    
    public class OrderDetail
    {
        public int orderdetailId { get; set; }
        public Nullable<int> CId { get; set; }
        public Nullable<double> Amount { get; set; }
        public Nullable<System.DateTime> dateoforder { get; set; }
    
        public virtual Customer Customer { get; set; }
    }
}
