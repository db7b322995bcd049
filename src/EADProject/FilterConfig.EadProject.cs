/*
 * Registers a global MVC filter that turns unhandled action exceptions into the error view.
 */
using System.Web;
using System.Web.Mvc;

namespace EadProject
{
    public class FilterConfig
    {
        public static void RegisterGlobalFilters(GlobalFilterCollection filters)
        {
            filters.Add(new HandleErrorAttribute());
        }
    }
}
