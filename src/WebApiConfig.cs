/*
 * Sets up Web API routing and response formats at startup. Attribute routes are enabled first,
 * then conventional routes are added, each shaped as api/{controller}/ plus a fixed segment and
 * one or two named placeholders; that fixed segment is what tells otherwise identical templates
 * apart. Last, application/xml is taken off the XML formatter.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net.Http.Headers;
using System.Web.Http;

namespace webapiforelevator
{
    public static class WebApiConfig
    {
        /// <summary>
        /// Reached through GlobalConfiguration.Configure in Application_Start, which runs it once
        /// when the application starts.
        /// </summary>
        public static void Register(HttpConfiguration config)
        {
            // Web API routes
            config.MapHttpAttributeRoutes();
             

            // No route here has defaults or constraints, so a URL matches only when every
            // placeholder is filled; with no {action} token, Web API chooses the action by HTTP
            // verb and by matching placeholder names to action parameter names.
            config.Routes.MapHttpRoute(
                    name: "SectorListreturen",
                    routeTemplate: "api/{controller}/SectorListreturen/"
                );

            // Example: api/Sector/SectorListreturenwithID/5 selects the controller named
            // SectorController and passes SCODE as "5".
            config.Routes.MapHttpRoute(
                    name: "SectorListreturenwithID",
                    routeTemplate: "api/{controller}/SectorListreturenwithID/{SCODE}"
                );
            
                config.Routes.MapHttpRoute(
                    name: "ReferenceLiterature",
                    routeTemplate: "api/{controller}/ReferenceLiterature/{sectorCode}"
                );

            config.Routes.MapHttpRoute(
                name: "VideoReference",
                routeTemplate: "api/{controller}/VideoReference/{speciCode}"
            );

            config.Routes.MapHttpRoute(
            name: "VideoReferenceDomain",
                routeTemplate: "api/{controller}/VideoReferenceDomain/{DspeciCode}"
                );

            config.Routes.MapHttpRoute(
            name: "InterviewSkillsArticles",
                routeTemplate: "api/{controller}/InterviewSkillsArticles/{Acode}"
            );

            config.Routes.MapHttpRoute(
            name: "InterviewSkillsVideos",
                routeTemplate: "api/{controller}/InterviewSkillsVideos/{Vcode}"
            );

            config.Routes.MapHttpRoute(
                name: "SoftSkillsYoutube",
                   routeTemplate: "api/{controller}/SoftSkillsYoutube/{CategoryCode}"
            );
            config.Routes.MapHttpRoute(
                 name: "SoftSkillsCategoryCode",
                  routeTemplate: "api/{controller}/SoftSkillsCategoryCode/{Code}"
                 );

            config.Routes.MapHttpRoute(
              name: "newswire",
              routeTemplate: "api/{controller}/newswire/{SectorID}"
              );
            config.Routes.MapHttpRoute(
                name: "domaindose",
                routeTemplate: "api/{controller}/domaindose/{dcode}"
                );
            config.Routes.MapHttpRoute(
                 name: "CompanyWiseVideo",
                 routeTemplate: "api/{controller}/CompanyWiseVideo/{CompanyID}"

                );

            config.Routes.MapHttpRoute(
                name: "selectCompanyList",
                routeTemplate: "api/{controller}/selectCompanyList/{sector}"
                );



            // Both segments are required; api/X/GetChaptersListWithUploadIC/3 alone does not match
            // this template, because SectorCode has no default.
            config.Routes.MapHttpRoute(
             name: "GetChaptersListWithUploadIC",
              routeTemplate: "api/{controller}/GetChaptersListWithUploadIC/{SubjectCode}/{SectorCode}"
             );
         
            config.Routes.MapHttpRoute(
             name: "selectverticlelist",
              routeTemplate: "api/{controller}/selectverticlelist/{sectorverticleID}"
             );
            // Placeholders bind in segment order: in api/X/selectJobdetails/7/2, companyID is "7"
            // and sectorID is "2".
            config.Routes.MapHttpRoute(
             name: "selectJobdetails",
              routeTemplate: "api/{controller}/selectJobdetails/{companyID}/{sectorID}"
             );

            config.Routes.MapHttpRoute(
                name: "verticleList",
                 routeTemplate: "api/{controller}/verticleList/{companyID}/{ID}"
                );

            // UserID and Password are taken from the two path segments after LoginSignup, in that
            // order.
            config.Routes.MapHttpRoute(
              name: "LoginSignup",
               routeTemplate: "api/{controller}/LoginSignup/{UserID}/{Password}"
              );

            config.Routes.MapHttpRoute(
             name: "validjobdes",
              routeTemplate: "api/{controller}/validjobdes/{jdcode}"
             );

            config.Routes.MapHttpRoute(
                name: "wekey",
                 routeTemplate: "api/{controller}/wekey/{wekeycode}"
                );

            config.Routes.MapHttpRoute(
                name: "StudentLogin",
                 routeTemplate: "api/{controller}/StudentLogin/{Email}"
                );

            config.Routes.MapHttpRoute(
                name: "helpdesk",
                 routeTemplate: "api/{controller}/helpdesk/{hdcode}"
                );

            // Looks up the application/xml entry among the media types the XML formatter accepts;
            // FirstOrDefault yields null if it is absent.
            var appXmlType = config.Formatters.XmlFormatter.SupportedMediaTypes.FirstOrDefault(t => t.MediaType == "application/xml");

            // Without this entry, a request asking for application/xml is no longer served by the
            // XML formatter, and content negotiation picks another formatter, typically JSON;
            // other XML media types stay supported.
            config.Formatters.XmlFormatter.SupportedMediaTypes.Remove(appXmlType);
        }
    }
}
