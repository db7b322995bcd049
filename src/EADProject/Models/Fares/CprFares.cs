/*
 * Looks up fares matching origin, destination, train name and class exactly, using a context held
 * for the object's life. No match gives an empty list.
 */
using EADProject.Models;
using System.Collections.Generic;
using System.Linq;

namespace EADProject.Models.Fares
{
    public class CprFares : IprFares
    {
        private PRDBEntities1 entity = new PRDBEntities1();
        public List<Fare> getFaresList(string from, string to, string trainName, string trainClass)
        {
            return entity.Fares.Where(y => y.From_ == from && y.To == to && y.TrainName == trainName && y.Class == trainClass).ToList();
        }
    }
}
