/*
 * City lookup in the same layout, whose interface is named ItsbCityService; Global binds it to
 * cysalinCityService. Its query returns every cysalinCity row ordered by ID.
 */
using System.Collections.Generic;
using cysalinCityT.Domain.DTOs;
using cysalinCityT.Interface.Service;
using shareFunction01;
using ToolsFun;

namespace cysalinCityT.Domain.DTOs
{
    public class cysalinCityDTO
    {
        public string cysalinCityID { get; set; }
        public string cysalinCityName { get; set; }
    }
}

namespace cysalinCityT.Interface.Service
{
    public interface ItsbCityService
    {
        IEnumerable<cysalinCityDTO> SelectAllData();
    }
}

namespace cysalinCityT.Service
{
    public class cysalinCityService : ItsbCityService
    {
        public IEnumerable<cysalinCityDTO> SelectAllData()
        {
            return DBHelper.Query("select * from cysalinCity order by cysalinCityID").ToList<cysalinCityDTO>();
        }
    }
}
