/*
 * Order entity linking a customer and a product. Quantity, price, total and status are strings, so
 * callers must parse them for arithmetic.
 */
namespace EadProject.Models
{
    public class Order
    {
        public int Id { get; set; }
        public string CustomerName { get; set; }
        public string ProductName { get; set; }
        public string Quantity { get; set; }
        public string Price { get; set; }
        public string TotalBill { get; set; }
        /// <summary>
        /// CustomerRepository.orderProduct sets this to "Ordered".
        /// </summary>
        public string Status { get; set; }
        public string Size { get; set; }
    
        public virtual Customer Customer { get; set; }
        public virtual Product Product { get; set; }
    }
}
