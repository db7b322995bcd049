/*
 * Holds one cart entry's values as plain public fields, with no behaviour of its own.
 */
using System;
using System.Web;

namespace EADProject.Models
{
    public class cartclass
    {
        public int status;
        public string description_of_dish;
        public int dish_id;
        public string image_path_session;
        public int quantity;
        public double amount;
        public double price;
        public DateTime date;
    }
}
