/*
 * Contract for listing fares filtered by route, train name and class.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace EADProject.Models.Fares
{
    public interface IprFares
    {
        List<Fare> getFaresList(string from, string to, string trainName, string trainClass);
    }
}
