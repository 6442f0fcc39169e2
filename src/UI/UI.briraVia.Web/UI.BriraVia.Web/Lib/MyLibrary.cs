/*
 * Page helpers for ROC dates, browser alerts, and copying values between form controls and a
 * dictionary. The dictionary is keyed by control ID minus its first three characters, so
 * SetControlsValue can write back what GetControlsValue collected.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace MyLibrary
{
    public static class DBConver
    {
        /// <summary>
        /// 西元日期轉民國日期 yyy/MM/dd
        /// </summary>
        public static string ToRocDate(DateTime date)
        {
            // The year minus 1911 is padded to three digits, and month and day to two.
            return string.Format("{0:000}/{1:00}/{2:00}", date.Year - 1911, date.Month, date.Day);
        }

        public static string ToErrorMsg(string msg)
        {
            return msg;
        }
    }

    public static class JavaScriptExt
    {
        public static void Alert(string msg)
        {
            Page page = (Page)HttpContext.Current.Handler;
            // The message is emitted as a quoted JavaScript string. Under the fixed key, only the
            // first alert registered in a response is kept.
            page.ClientScript.RegisterStartupScript(typeof(JavaScriptExt), "Alert", "alert(" + HttpUtility.JavaScriptStringEncode(msg, true) + ");", true);
        }
    }

    public static class WebControlExt
    {
        /// <summary>
        /// 控制項值寫入 Dictionary，key 為去掉前三碼的 ID
        /// </summary>
        public static void GetControlsValue(Control parent, Dictionary<string, string> values)
        {
            foreach (Control c in parent.Controls)
            {
                // Text boxes and list controls are read as leaves; any other control has its
                // children searched.
                if (c is TextBox) values[c.ID.Substring(3)] = ((TextBox)c).Text;
                else if (c is ListControl) values[c.ID.Substring(3)] = ((ListControl)c).SelectedValue;
                else GetControlsValue(c, values);
            }
        }

        public static void SetControlsValue(Control parent, Dictionary<string, string> values)
        {
            foreach (Control c in parent.Controls)
            {
                string value;
                // A control with no ID or no matching key is searched for children instead.
                if (c.ID == null || !values.TryGetValue(c.ID.Substring(3), out value)) SetControlsValue(c, values);
                else if (c is TextBox) ((TextBox)c).Text = value;
                else if (c is ListControl) ((ListControl)c).SelectedValue = value;
            }
        }
    }
}
