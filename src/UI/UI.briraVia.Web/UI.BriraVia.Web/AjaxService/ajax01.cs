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
            if(Request["acpTrlAbsenceNo"]!= null) acpTrlAbsenceNo = Request["acpTrlAbsenceNo"].ToString();
            if (Request["acpTrlKind"] != null) acpTrlKind = Request["acpTrlKind"].ToString();


            if (!acpTrlAbsenceNo.Equals(""))
            {
                string OnDataRes = getTrlData(acpTrlAbsenceNo, acpTrlKind);
                Response.Write(OnDataRes);
            }
        }

        public string getTrlData(string acpTrlAbsenceNo, string acpTrlKind)
        {
            DB.BriraVia.DAT.TrlData lsDAO = new DB.BriraVia.DAT.TrlData();
            ResultClass rsClass = new ResultClass();
            DataTable dt = lsDAO.getTrlData(acpTrlAbsenceNo);

            string selData = "";
            if (acpTrlKind == "1") selData = " acpTrlKind in ('1','3') ";
            else if (acpTrlKind == "2") selData = " acpTrlKind='2' ";

            DataRow[] dtr = dt.Select(selData);

            List<trlData> lsdata = new List<trlData>();
            if (dtr.Length > 0)
            {
                foreach (DataRow dr in dtr)
                {
                    trlData inText = new trlData();
                    inText.acpTrlAbsenceNo = dr["acpTrlAbsenceNo"].ToString();
                    inText.acpTrlKind = dr["acpTrlKind"].ToString();
                    inText.acdTrlMonth = dr["acdTrlMonth"].ToString();
                    inText.acdTrlDay = dr["acdTrlDay"].ToString();
                    inText.acdTrlDesc = dr["acdTrlDesc"].ToString();
                    inText.TotalMoney = StrFun.atoi(dr["TotalMoney"]);
                    lsdata.Add(inText);
                }
            }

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
