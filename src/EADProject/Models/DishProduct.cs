/*
 * Entity for a dish on sale, with name, optional quantity and price, category, region and image
 * path.
 */
namespace EADProject.Models
{
    using System;
    using System.Collections.Generic;
    
    public class DishProduct
    {
        public DishProduct()
        {
            // Starting with an empty set means Orders is never null for a newly built dish.
            this.Orders = new HashSet<Order>();
        }
    
        public int DPId { get; set; }
        public string Name { get; set; }
        public Nullable<int> Quantity { get; set; }
        public Nullable<double> Price { get; set; }
        public string category { get; set; }
        public string Region { get; set; }
        public string Imagepath { get; set; }
    
        public virtual ICollection<Order> Orders { get; set; }
    }
}
