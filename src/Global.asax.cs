/*
 * On application start, applies WebApiConfig.Register once to the global Web API configuration, so
 * the routes and formatters it sets up are in place.
 */
using System.Web.Http;
using System.Web.Routing;

namespace webapiforelevator
{
    public class WebApiApplication : System.Web.HttpApplication
    {
        protected void Application_Start()
        {
           
            GlobalConfiguration.Configure(WebApiConfig.Register);
        }
    }
}
