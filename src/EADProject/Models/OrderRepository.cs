/*
 * Declares an empty repository class with no members or behaviour.
 */
using System.Web;

namespace EADProject.Models
{
    public class OrderRepository
    {
    }
}
