using System;
using System.IO;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using ActivateYourGlutes.Model;
using ActivateYourGlutes.Services.Implementation;
using CommonServiceLocator;
using log4net;

namespace ActivateYourGlutes
{
    /// <summary>
    /// The site's start: maps, database files, the program's service locator and the routes.
    /// </summary>
    public class MvcApplication : HttpApplication
    {
        protected void Application_Start()
        {
            var dataDirectory = Server.MapPath("~/App_Data");
            Directory.CreateDirectory(dataDirectory);
            AppDomain.CurrentDomain.SetData("DataDirectory", dataDirectory);

            log4net.Config.XmlConfigurator.Configure();
            ModelBootstrapper.Initialise(BodyProvider.CreateMaps);
            ModelBootstrapper.CreateDatabases();

            // Each request keeps its own services, so one entity context and one
            // LocalisationProvider serve the whole request.
            var locator = new ProviderLocator(() => HttpContext.Current.Items);
            ServiceLocator.SetLocatorProvider(() => locator);
            DependencyResolver.SetResolver(locator);

            RouteTable.Routes.MapRoute("Default", "{controller}/{action}/{id}",
                new { controller = "Account", action = "Index", id = UrlParameter.Optional });
        }

        protected void Application_Error()
        {
            // Written to the ErrorLog table by log4net's AdoNetAppender (Web.config).
            LogManager.GetLogger(typeof(MvcApplication)).Error("Unhandled error", Server.GetLastError());
        }
    }
}
