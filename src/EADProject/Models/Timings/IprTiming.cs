/*
 * Contract for looking up a train's timings by name.
 */
using System.Collections.Generic;
using System.Web;

namespace EADProject.Models.Timings
{
    public interface IprTiming
    {
        List<Timing> getTimingsList(string name);
    }
}
