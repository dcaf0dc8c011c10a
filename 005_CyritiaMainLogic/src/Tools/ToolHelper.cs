/*
 * Converts the first table of a DataSet into a JSON array of row objects keyed by column name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text.Json;

namespace Cyritia.Main.Logic.Tools
{
    public static class ToolHelper
    {
        public static string DataSetToJson(DataSet ds)
        {
            // Null, table-less or row-less input all give "[]", so callers see an empty array.
            if (ds == null || ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0)
            {
                return "[]";
            }

            var rows = new List<Dictionary<string, object?>>();
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                var obj = new Dictionary<string, object?>();
                foreach (DataColumn col in ds.Tables[0].Columns)
                {
                    // DBNull becomes null so it serializes as JSON null.
                    obj[col.ColumnName] = row[col] == DBNull.Value ? null : row[col];
                }
                rows.Add(obj);
            }

            return JsonSerializer.Serialize(rows);
        }
    }
}
