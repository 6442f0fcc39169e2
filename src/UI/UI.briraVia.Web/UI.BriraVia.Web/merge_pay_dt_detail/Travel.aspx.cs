/*
 * Sets up a travel record search whose grid draws on ODS_Travel. On first load it fills the date
 * range with the current month, takes the kind parameter from the menu setting and the department
 * from the user's unit, and only then binds. A search click rebinds the data source and grid and
 * turns any error into an alert.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls.WebParts;
using Core.BaseForm;
using ShareTable.DAO;
using MyLibrary;

namespace UI.BriraVia.Web
{
    public class Travel : Core.BaseForm.basePage
    {
        protected HtmlForm form1;
        protected ObjectDataSource ODS_Travel;
        protected Panel pnlSearch;
        protected TextBox txtacpTrlSDate;
        protected TextBox txtacpTrlEDate;
        protected DropDownList ddlFinalFlag;
        protected TextBox txtacpTrlEmpCode;
        protected TextBox txtacpTrlEmpName;
        protected TextBox txtacpTrlDepName;
        protected Button btnSearch;
        protected Button btnReturnSelectData;
        protected HtmlInputHidden hdfMenuID;
        protected GridView GridView1;

        /// <summary>
        /// ShareTable.DAO.cysalinReceiptDAO.cysalinReceiptView 查詢條件物件
        /// </summary>
        public ShareTable.DAO.cysalinReceiptDAO.cysalinReceiptView Keys
        {
            get { return (this.ViewState["Keys"] != null ? this.ViewState["Keys"] as ShareTable.DAO.cysalinReceiptDAO.cysalinReceiptView : null); }
            set { this.ViewState["Keys"] = value; }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
          
            if (!this.IsPostBack)
            {
                // Adding 1911 turns a ROC year into a Gregorian one, e.g. 113 becomes 2024; a
                // missing session value converts to 0 and gives 1911.
                int acpYear = Convert.ToInt32(this.Session["default_Year"]) + 1911;
                txtacpTrlSDate.Text = DBConver.ToRocDate(Convert.ToDateTime(acpYear + "/" + System.DateTime.Now.Month.ToString() + "/1"));
               
                // The end date is the first of the month plus one month minus one day, the month's
                // last day: February 2024 gives 2024/2/29.
                txtacpTrlEDate.Text = DBConver.ToRocDate(Convert.ToDateTime(acpYear + "/" + System.DateTime.Now.Month.ToString() + "/1").AddMonths(1).AddDays(-1));

                string MenuID = Request.QueryString["MenuID"];
                string Mode = new sysMenuBaseDAO().getMenuMode(MenuID, "TrlType");
                // With no mode for this menu, the parameter keeps its existing default.
                if (!string.IsNullOrWhiteSpace(Mode)) this.ODS_Travel.SelectParameters["acpTrlKind"].DefaultValue = Mode;


                this.txtacpTrlDepName.Text = this.UnitName;

                // Bound after the defaults are set so the first query uses them.
                this.GridView1.DataBind();

            }
        }
        protected void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                this.ODS_Travel.DataBind();
                this.GridView1.DataBind();
            }
            catch (Exception ex)
            {
                string errorMsg = "資料查詢發生錯誤！" + Environment.NewLine;
                if (ex.InnerException != null)
                {
                    ex = ex.InnerException;
                    errorMsg += DBConver.ToErrorMsg(ex.Message);
                }
                else
                    errorMsg += DBConver.ToErrorMsg(ex.Message);
                JavaScriptExt.Alert(errorMsg);
            }
        }


    }
}
