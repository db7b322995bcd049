/*
 * Returns every Timing row whose TrainName equals the given name, as a list loaded from a
 * per-instance context.
 */
using EADProject.Models;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace EADProject.Models.Timings
{
    public class CprTiming : IprTiming
    {
        private PRDBEntities1 entity = new PRDBEntities1();
        public List<Timing> getTimingsList(string name)
        {
            var list = entity.Timings.Where(y => y.TrainName == name).ToList();
            return list;
        }
    }
}
