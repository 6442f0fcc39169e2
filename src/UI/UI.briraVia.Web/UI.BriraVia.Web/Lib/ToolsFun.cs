/*
 * Provides a C-style leading-integer parse and the query path every data class here uses. That
 * path opens a PostgreSQL connection per call and returns a filled DataTable.
 */
using System;
using System.Configuration;
using System.Data;
using System.Text.RegularExpressions;
using Npgsql;
using NpgsqlTypes;

namespace ToolsFun
{
    public static class StrFun
    {
        /// <summary>
        /// 同 C 的 atoi：取開頭的整數，沒有則為 0
        /// </summary>
        public static int atoi(object value)
        {
            Match m = Regex.Match(Convert.ToString(value), @"^\s*[-+]?\d+");
            // Leading spaces and a sign are accepted, so "  -42kg" gives -42, while null, empty or
            // non-numeric text gives 0.
            return m.Success ? int.Parse(m.Value) : 0;
        }
    }

    public static class DBHelper
    {
        /// <summary>
        /// 執行查詢，文字參數依序為 @p0、@p1…
        /// </summary>
        public static DataTable Query(string sql, params string[] values)
        {
            using (NpgsqlConnection conn = new NpgsqlConnection(ConfigurationManager.ConnectionStrings["briraVia"].ConnectionString))
            using (NpgsqlCommand cmd = new NpgsqlCommand(sql, conn))
            {
                // Values bind in order as text parameters p0, p1 and so on, with null sent as
                // DBNull so that SQL is null tests see it.
                for (int i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("p" + i, NpgsqlDbType.Text, (object)values[i] ?? DBNull.Value);
                DataTable dt = new DataTable();
                new NpgsqlDataAdapter(cmd).Fill(dt);
                return dt;
            }
        }
    }
}
