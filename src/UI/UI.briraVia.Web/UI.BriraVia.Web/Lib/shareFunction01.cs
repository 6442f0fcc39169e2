/*
 * Converts a DataTable into typed objects by round-tripping through JSON, each row becoming one
 * object matched to properties by column name.
 */
using System.Collections.Generic;
using System.Data;
using Newtonsoft.Json;

namespace shareFunction01
{
    public static class DataTableExt
    {
        /// <summary>
        /// DataTable 轉 List，欄位名稱不分大小寫
        /// </summary>
        public static List<T> ToList<T>(this DataTable dt)
        {
            return JsonConvert.DeserializeObject<List<T>>(JsonConvert.SerializeObject(dt));
        }
    }
}
