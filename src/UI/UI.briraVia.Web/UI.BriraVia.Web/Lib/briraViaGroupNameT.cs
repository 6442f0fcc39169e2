/*
 * Defines a group-name record, its service interface and the implementation Global registers in
 * Unity. SelectAllData reads the whole briraViaGroupName table ordered by group number. It maps
 * each row to a record by column name.
 */
using System.Collections.Generic;
using briraViaGroupNameT.Domain.DTOs;
using briraViaGroupNameT.Interface.Service;
using shareFunction01;
using ToolsFun;

namespace briraViaGroupNameT.Domain.DTOs
{
    public class briraViaGroupNameDTO
    {
        public string briraViaGroupNo { get; set; }
        public string briraViaGroupName { get; set; }
    }
}

namespace briraViaGroupNameT.Interface.Service
{
    public interface IbriraViaGroupNameService
    {
        IEnumerable<briraViaGroupNameDTO> SelectAllData();
    }
}

namespace briraViaGroupNameT.Service
{
    public class briraViaGroupNameService : IbriraViaGroupNameService
    {
        public IEnumerable<briraViaGroupNameDTO> SelectAllData()
        {
            // Columns with no matching property are left out of each record.
            return DBHelper.Query("select * from briraViaGroupName order by briraViaGroupNo").ToList<briraViaGroupNameDTO>();
        }
    }
}
