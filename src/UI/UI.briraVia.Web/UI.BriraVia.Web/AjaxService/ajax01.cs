/*
 * Answers an HTTP request with JSON listing the rows for one absence number, optionally narrowed
 * by kind. Page_Load reads the two request values and calls getTrlData only when an absence number
 * is given. getTrlData loads the rows through the data class, filters them in memory and copies
 * each one into a trlData item. It then serializes a ResultClass wrapper around those items.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using ToolsFun;

namespace UI.BriraVia.Web
{
    public class ajax01 : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            string acpTrlAbsenceNo = "", acpTrlKind = "";
            if(Request["acpTrlAbsenceNo"]!= null) acpTrlAbsenceNo = Request["acpTrlAbsenceNo"];
            if (Request["acpTrlKind"] != null) acpTrlKind = Request["acpTrlKind"];


            // With no absence number nothing is written, so the response body stays empty.
            if (!acpTrlAbsenceNo.Equals(""))
            {
                Response.Write(getTrlData(acpTrlAbsenceNo, acpTrlKind));
            }
        }

        public string getTrlData(string acpTrlAbsenceNo, string acpTrlKind)
        {
            DB.BriraVia.DAT.TrlData lsDAO = new DB.BriraVia.DAT.TrlData();
            ResultClass rsClass = new ResultClass();
            DataTable dt = lsDAO.getTrlData(acpTrlAbsenceNo);

            string selData = "";
            // Kind 1 also takes rows of kind 3; for any other kind the filter stays blank and
            // DataTable.Select returns every row.
            if (acpTrlKind == "1") selData = " acpTrlKind in ('1','3') ";
            else if (acpTrlKind == "2") selData = " acpTrlKind='2' ";

            DataRow[] dtr = dt.Select(selData);

            List<trlData> lsdata = new List<trlData>();
            if (dtr.Length > 0)
            {
                foreach (DataRow dr in dtr)
                {
                    trlData item = new trlData();
                    item.acpTrlAbsenceNo = dr["acpTrlAbsenceNo"].ToString();
                    item.acpTrlKind = dr["acpTrlKind"].ToString();
                    item.acdTrlMonth = dr["acdTrlMonth"].ToString();
                    item.acdTrlDay = dr["acdTrlDay"].ToString();
                    item.acdTrlDesc = dr["acdTrlDesc"].ToString();
                    item.TotalMoney = StrFun.atoi(dr["TotalMoney"]);
                    lsdata.Add(item);
                }
            }

            // success becomes true only when at least one row matched; otherwise the JSON carries
            // success false and a null list.
            if (lsdata.Count > 0) { rsClass.List_trlData = lsdata; rsClass.success = true; }
            return Newtonsoft.Json.JsonConvert.SerializeObject(rsClass);
        }

        public class ResultClass
        {
            public bool success { get; set; }
            public string msg { get; set; }
            public List<trlData> List_trlData { get; set; }

        }
        public class trlData
        {
            public string acpTrlAbsenceNo { get; set; }
            public string acpTrlKind { get; set; }
            public string acdTrlMonth { get; set; }
            public string acdTrlDay { get; set; }
            public string acdTrlDesc { get; set; }
            public decimal TotalMoney { get; set; }
        }
    }
}
