/*
 * Contract for CustomerRepository: sign-up, the customer and admin lists, and clearing a
 * customer's orders by id.
 */
using System.Collections.Generic;
using System.Web;

namespace EADProject.Models
{
    public interface ICustomerRepository
    {
        void signup_func(Customer c);
        List<Customer> customerlist();
        List<admin> adminlist();
        void emptycart(int id);
    }
}
