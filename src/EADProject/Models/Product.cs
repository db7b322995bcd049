/*
 * Product entity whose constructor creates an empty Orders set, so a new product never has null
 * Orders.
 */
namespace EadProject.Models
{
    using System.Collections.Generic;
    
    public class Product
    {
        public Product()
        {
            this.Orders = new HashSet<Order>();
        }
    
        public int Id { get; set; }
        public string ProductName { get; set; }
        public string Quantity { get; set; }
        /// <summary>
        /// Price is an int here, while Order.Price is a string.
        /// </summary>
        public int Price { get; set; }
        public string MorW { get; set; }
        public string Path { get; set; }
    
        public virtual ICollection<Order> Orders { get; set; }
    }
}
