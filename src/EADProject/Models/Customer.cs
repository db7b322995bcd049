/*
 * Entity holding a customer's credentials, contact details and payment method, and that customer's
 * orders.
 */
namespace EadProject.Models
{
    using System.Collections.Generic;
    
    public class Customer
    {
        public Customer()
        {
            // A new customer starts with an empty, non-null Orders set.
            this.Orders = new HashSet<Order>();
        }
    
        public int Id { get; set; }
        public string CustomerName { get; set; }
        public string Password { get; set; }
        public string Email { get; set; }
        public string Gender { get; set; }
        public string Country { get; set; }
        public string Address { get; set; }
        public string PaymentMethod { get; set; }
    
        public virtual ICollection<Order> Orders { get; set; }
    }
}
