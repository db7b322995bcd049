/*
 * Contract that CustomerRepository fulfils: registering customers, browsing products, and adding,
 * ordering or cancelling orders by id.
 */
using System;
using System.Collections.Generic;
using System.Web;

namespace EadProject.Models
{
    public interface ICustomerRepository
    {
        void SignUp(Customer customer);
        List<Product> getAllProducts();
        Product getProduct(String ProductName);
        void addToCart(Order o);
        List<Order> getAllOrders();
        void cancelProduct(int id);
        void orderProduct(int id);
    }
}
