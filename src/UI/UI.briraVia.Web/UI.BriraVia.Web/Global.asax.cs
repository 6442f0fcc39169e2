/*
 * Builds one static Unity container holding the three lookup services. Before each page handler
 * runs, it fills the page's dependencies. Each new session is first seeded by SignIn.Start with
 * the year and unit values that pages read later.
 */
using System;
using System.Web;
using System.Web.UI;
using Core.BaseForm;
using Unity;
using cysalinCityT.Interface.Service;
using briraViaRoleT.Interface.Service;
using briraViaGroupNameT.Interface.Service;

namespace UI.BriraVia.Web
{
    public class Global : HttpApplication
    {
        private static readonly IUnityContainer Container = new UnityContainer()
            .RegisterType<ItsbCityService, cysalinCityT.Service.cysalinCityService>()
            .RegisterType<IbriraViaRoleService, briraViaRoleT.Service.briraViaRoleService>()
            .RegisterType<IbriraViaGroupNameService, briraViaGroupNameT.Service.briraViaGroupNameService>();

        protected void Application_PreRequestHandlerExecute(object sender, EventArgs e)
        {
            // Handlers that are not pages give null here and are skipped.
            Page page = this.Context.Handler as Page;
            if (page != null) Container.BuildUp(page.GetType(), page);
        }

        protected void Session_Start(object sender, EventArgs e)
        {
            SignIn.Start(this.Session);
        }
    }
}
