/*
 * Maps Web API requests of the form api/{controller}/{id}, with id optional, so that both
 * api/orders and api/orders/5 reach the orders controller.
 */
using System.Web;
using System.Web.Http;

namespace EadProject
{
    public static class WebApiConfig
    {
        public static void Register(HttpConfiguration config)
        {
            config.Routes.MapHttpRoute(
                name: "DefaultApi",
                routeTemplate: "api/{controller}/{id}",
                defaults: new { id = RouteParameter.Optional }
            );
        }
    }
}
