// Stand-in for the sign-in system, which is not part of this project:
// signs each new session in, with this year's ROC year and the unit set in Web.config.
using System;
using System.Configuration;
using System.Web.SessionState;

namespace Core.BaseForm
{
    public static class SignIn
    {
        public static void Start(HttpSessionState session)
        {
            session["default_Year"] = DateTime.Now.Year - 1911;
            session["UnitName"] = ConfigurationManager.AppSettings["UnitName"];
        }
    }
}
