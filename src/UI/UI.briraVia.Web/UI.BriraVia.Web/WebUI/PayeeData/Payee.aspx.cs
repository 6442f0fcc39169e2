/*
 * Shows a searchable grid of payees. On the first request the three drop-downs are filled from
 * injected city, role and group-name services. The search criteria are kept in ViewState as a
 * dictionary read from the search panel; it is taken at first load and replaced on each search
 * click. Page_PreRender runs after click handlers: it reloads all payee rows, filters them by
 * those criteria into ViewState and binds the grid from there, so each response shows the latest
 * criteria applied.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Core.BaseForm;
using MyLibrary;
using shareFunction01;
using ToolsFun;
using approved.Biz;
using approved.Domain.DTOs;
using cysalinCityT.Domain.DTOs;
using briraViaRoleT.Domain.DTOs;
using briraViaGroupNameT.Domain.DTOs;
using Unity;
using cysalinCityT.Interface.Service;
using briraViaRoleT.Interface.Service;
using briraViaGroupNameT.Interface.Service;

namespace UI.BriraVia.Web
{
    public class Payee : Core.BaseForm.basePage
    {
        protected HtmlForm form1;
        protected TextBox txtReturnName;
        protected TextBox txtReturnNo;
        protected Panel pnlSearch;
        protected TextBox txtbriraViaNo;
        protected TextBox txtbriraViaName;
        protected DropDownList ddlbriraViaRole;
        protected DropDownList ddlCity;
        protected DropDownList ddlbriraViaGroupName;
        protected Button btnSearch;
        protected Button btnReturnSelectData;
        protected HtmlInputHidden hdfMenuID;
        protected GridView GridView1;

        /// <summary>
        /// Filled by Unity property injection; BindControlsData calls all three services, so they
        /// must be set before the first load.
        /// </summary>
        [Dependency]
        public ItsbCityService _cysalinCityService { get; set; }
        [Dependency]
        public IbriraViaRoleService _briraViaRoleService { get; set; }
        [Dependency]
        public IbriraViaGroupNameService _briraViaGroupNameService { get; set; }


        /// <summary>
        /// 連線模式：Add：新增，E：修改
        /// </summary>
        public string Mod
        {
            get { return (this.ViewState["Mod"] != null ? this.ViewState["Mod"] as string : null); }
            set { this.ViewState["Mod"] = value; }
        }

        /// <summary>
        /// 搜尋條件資料集
        /// </summary>
        private Dictionary<string, string> SearchValue
        {
            // Held in ViewState so the criteria survive postbacks until a search click replaces
            // them.
            get { return (this.ViewState["SearchValue"] != null ? (Dictionary<string, string>)this.ViewState["SearchValue"] : null); }
            set { this.ViewState["SearchValue"] = value; }
        }



        protected void Page_PreRender(object sender, EventArgs e)
        {
            // ReLoad must come first: it writes the filtered list into ViewState, which
            // BindGridData then reads.
            ReLoad();
            BindGridData();
        }

        private void BindSearchData()
        {
            // Reverse of GetSearchData: writes saved criteria back into the search panel's
            // controls.
            WebControlExt.SetControlsValue(this.pnlSearch, this.SearchValue);
        }

        protected void Page_Load(object sender, EventArgs e)
        {



            if (!this.IsPostBack)
            {
                this.BindControlsData();
            }

            // Criteria are captured only when none are stored, so other postbacks keep the last
            // searched criteria rather than whatever is currently typed.
            if (this.SearchValue == null
                || this.SearchValue.Count == 0)
            {
                this.SearchValue = this.GetSearchData();
            }
        }

        
        #region 重新載入-ReLoad
        /// <summary>
        /// 重新載入
        /// </summary>
        public void ReLoad(bool isResetIndex = false)
        {
            // Every payee row is fetched and filtered in memory on each request.
            DataTable dt = new approvedBase01().getPayeeALLData();
            tmpLS_approvedPayeeDTO = dt.ToList<approvedPayeeDTO>();

            #region 資料過濾
            // An empty criterion drops its condition. Role, city and group must match exactly,
            // while name and number match as substrings, so a number criterion of 12 keeps A123.
            // SearchValue must hold all five keys, since the dictionary indexer throws on a
            // missing one.
            List<approvedPayeeDTO> tmpLS_approvedPayeeDTO_filtered = tmpLS_approvedPayeeDTO.Where(x =>
                                                                       (string.IsNullOrEmpty(SearchValue["briraViaRole"]) ? true : x.AbriraViaRoleNo == SearchValue["briraViaRole"])
                                                                    && (string.IsNullOrEmpty(SearchValue["City"]) ? true : x.AtsbCityID == SearchValue["City"])
                                                                    && (string.IsNullOrEmpty(SearchValue["briraViaGroupName"]) ? true : x.IbriraViaGroupNo == SearchValue["briraViaGroupName"])
                                                                    && (string.IsNullOrEmpty(SearchValue["briraViaName"]) ? true : x.AbriraViaName.Contains(SearchValue["briraViaName"]))
                                                                    && (string.IsNullOrEmpty(SearchValue["briraViaNo"]) ? true : x.AbriraViaNo.Contains(SearchValue["briraViaNo"]))
                                                                    ).ToList();
            #endregion
            this.ViewState["tmpLS_approvedPayeeDTO"] = tmpLS_approvedPayeeDTO_filtered;
        }

        /// <summary>
        /// Shared by ReLoad, where it holds the unfiltered list, and BindGridData, where it is
        /// replaced by the filtered list from ViewState.
        /// </summary>
        private List<approvedPayeeDTO> tmpLS_approvedPayeeDTO;
        #endregion


        public void BindGridData()
        {
            tmpLS_approvedPayeeDTO = (List<approvedPayeeDTO>)this.ViewState["tmpLS_approvedPayeeDTO"];
            this.GridView1.DataSource = tmpLS_approvedPayeeDTO;
            this.GridView1.DataBind();
        }
        protected void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the criteria are replaced here; the grid is rebuilt later in
                // Page_PreRender.
                this.SearchValue = this.GetSearchData();
            }
            catch (Exception ex)
            {
                string errorMsg = "資料查詢發生錯誤！" + Environment.NewLine;
                // Only one level of inner exception is unwrapped; the chosen message goes through
                // DBConver.ToErrorMsg and appears as a browser alert.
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
        #region 查詢條件-GetSearchData

        /// <summary>
        /// 取得查詢條件
        /// </summary>
        public Dictionary<string, string> GetSearchData()
        {
            // Key names come from WebControlExt.GetControlsValue; ReLoad expects briraViaRole,
            // City, briraViaGroupName, briraViaName and briraViaNo among them.
            Dictionary<string, string> TmpValue = new Dictionary<string, string>();
            WebControlExt.GetControlsValue(this.pnlSearch, TmpValue);
            return TmpValue;
        }
        #endregion
        private void BindControlsData()
        {
            #region 原區位
            // Clearing first keeps repeated calls from stacking duplicate items.
            this.ddlCity.Items.Clear();
            IEnumerable<cysalinCityDTO> ls_cysalinCity = _cysalinCityService.SelectAllData();
            // The placeholder carries an empty value, which is what ReLoad reads as no condition
            // for that field.
            ddlCity.Items.Add(new ListItem(".....", ""));
            foreach (cysalinCityDTO x in ls_cysalinCity)
            {
                ListItem tmpLi = new ListItem(x.cysalinCityName, x.cysalinCityID);
                ddlCity.Items.Add(tmpLi);
            }
            #endregion

            #region 身分
            this.ddlbriraViaRole.Items.Clear();
            IEnumerable<briraViaRoleDTO> ls_briraViaRole = _briraViaRoleService.SelectAllData();
            ddlbriraViaRole.Items.Add(new ListItem(".....", ""));
            foreach (briraViaRoleDTO x in ls_briraViaRole)
            {
                ListItem tmpLi = new ListItem(x.briraViaRoleName, x.briraViaRoleNo);
                ddlbriraViaRole.Items.Add(tmpLi);
            }
            #endregion

            #region 團體名稱
            this.ddlbriraViaGroupName.Items.Clear();
            IEnumerable<briraViaGroupNameDTO> ls_briraViaGroupName = _briraViaGroupNameService.SelectAllData();
            ddlbriraViaGroupName.Items.Add(new ListItem(".....", ""));
            foreach (briraViaGroupNameDTO x in ls_briraViaGroupName)
            {
                ListItem tmpLi = new ListItem(x.briraViaGroupName, x.briraViaGroupNo);
                ddlbriraViaGroupName.Items.Add(tmpLi);
            }
            #endregion
            
        }
    }
}
