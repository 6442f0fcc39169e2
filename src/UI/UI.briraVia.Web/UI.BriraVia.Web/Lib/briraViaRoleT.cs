/*
 * Role lookup in the same shape: a record, an interface, and the Unity-registered service. That
 * service returns all briraViaRole rows sorted by briraViaRoleNo, each converted through
 * DataTableExt.ToList.
 */
using System.Collections.Generic;
using briraViaRoleT.Domain.DTOs;
using briraViaRoleT.Interface.Service;
using shareFunction01;
using ToolsFun;

namespace briraViaRoleT.Domain.DTOs
{
    public class briraViaRoleDTO
    {
        public string briraViaRoleNo { get; set; }
        public string briraViaRoleName { get; set; }
    }
}

namespace briraViaRoleT.Interface.Service
{
    public interface IbriraViaRoleService
    {
        IEnumerable<briraViaRoleDTO> SelectAllData();
    }
}

namespace briraViaRoleT.Service
{
    public class briraViaRoleService : IbriraViaRoleService
    {
        public IEnumerable<briraViaRoleDTO> SelectAllData()
        {
            return DBHelper.Query("select * from briraViaRole order by briraViaRoleNo").ToList<briraViaRoleDTO>();
        }
    }
}
