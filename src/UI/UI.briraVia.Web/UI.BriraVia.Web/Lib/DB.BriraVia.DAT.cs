/*
 * Loads one travel form's detail rows joined with its header, ordered by month then day.
 */
using System.Data;
using ToolsFun;

namespace DB.BriraVia.DAT
{
    public class TrlData
    {
        /// <summary>
        /// 差旅單明細
        /// </summary>
        public DataTable getTrlData(string acpTrlAbsenceNo)
        {
            return DBHelper.Query("select * from acdTrl join acpTrl using (acpTrlAbsenceNo) where acpTrlAbsenceNo = @p0 order by acdTrlMonth, acdTrlDay", acpTrlAbsenceNo);
        }
    }
}
