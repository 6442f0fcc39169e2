/*
 * Reads menu mode settings and filters travel forms, both through DBHelper.Query with positional
 * text parameters.
 */
using System;
using System.Data;
using ToolsFun;

namespace ShareTable.DAO
{
    public class sysMenuBaseDAO
    {
        /// <summary>
        /// 選單的模式值，沒有則為 null
        /// </summary>
        public string getMenuMode(string MenuID, string modeName)
        {
            DataTable dt = DBHelper.Query("select ModeValue from sysMenuMode where MenuID = @p0 and ModeName = @p1", MenuID, modeName);
            // Only the first row's value is used, and no match gives null.
            return dt.Rows.Count > 0 ? dt.Rows[0][0].ToString() : null;
        }
    }

    public class cysalinReceiptDAO
    {
        [Serializable]
        public class cysalinReceiptView
        {
        }

        /// <summary>
        /// 差旅單查詢，空的條件不過濾
        /// </summary>
        public DataTable getTravelData(string acpTrlKind, string acpTrlSDate, string acpTrlEDate, string FinalFlag, string acpTrlEmpCode, string acpTrlEmpName, string acpTrlDepName)
        {
            // Only a null argument turns its condition off, because DBHelper sends null as DBNull.
            // Both date bounds test acpTrlSDate inclusively. The name filters match substrings, so
            // a p5 of ab matches any employee name containing ab.
            return DBHelper.Query(@"select * from acpTrl
                where (@p0 is null or acpTrlKind = @p0) and (@p1 is null or acpTrlSDate >= @p1) and (@p2 is null or acpTrlSDate <= @p2)
                and (@p3 is null or FinalFlag = @p3) and (@p4 is null or acpTrlEmpCode = @p4)
                and (@p5 is null or acpTrlEmpName like '%' || @p5 || '%') and (@p6 is null or acpTrlDepName like '%' || @p6 || '%')
                order by acpTrlSDate, acpTrlAbsenceNo",
                acpTrlKind, acpTrlSDate, acpTrlEDate, FinalFlag, acpTrlEmpCode, acpTrlEmpName, acpTrlDepName);
        }
    }
}
