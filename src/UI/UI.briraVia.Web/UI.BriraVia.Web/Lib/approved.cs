/*
 * Lists every approvedPayee row ordered by AbriraViaNo, and defines a serializable payee record of
 * five string properties.
 */
using System;
using System.Data;
using ToolsFun;

namespace approved.Biz
{
    public class approvedBase01
    {
        /// <summary>
        /// 所有受款人
        /// </summary>
        public DataTable getPayeeALLData()
        {
            return DBHelper.Query("select * from approvedPayee order by AbriraViaNo");
        }
    }
}

namespace approved.Domain.DTOs
{
    [Serializable]
    public class approvedPayeeDTO
    {
        public string AbriraViaNo { get; set; }
        public string AbriraViaName { get; set; }
        public string AbriraViaRoleNo { get; set; }
        public string AtsbCityID { get; set; }
        public string IbriraViaGroupNo { get; set; }
    }
}
