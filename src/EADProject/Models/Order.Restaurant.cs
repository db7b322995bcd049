/*
 * Entity for one pending cart row linking a customer to a dish.
 */
namespace EADProject.Models
{
    using System;
    
    public class Order
    {
        public int OId { get; set; }
        public int CId { get; set; }
        public int DPId { get; set; }
        /// <summary>
        /// The checkout action sums this value across a customer's rows to get the total charged.
        /// </summary>
        public double Amount { get; set; }
        public Nullable<System.DateTime> Date { get; set; }
        public Nullable<int> quantity { get; set; }
        public Nullable<double> price { get; set; }
        public string name { get; set; }
    
        public virtual Customer Customer { get; set; }
        public virtual DishProduct DishProduct { get; set; }
    }
}
