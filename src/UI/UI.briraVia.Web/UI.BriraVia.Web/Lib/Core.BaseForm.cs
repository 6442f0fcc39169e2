/*
 * Gives pages the signed-in unit's name from session, or an empty string when it is unset.
 */
using System;

namespace Core.BaseForm
{
    public class basePage : System.Web.UI.Page
    {
        /// <summary>
        /// 登入者單位
        /// </summary>
        public string UnitName
        {
            get { return Convert.ToString(this.Session["UnitName"]); }
        }
    }
}
