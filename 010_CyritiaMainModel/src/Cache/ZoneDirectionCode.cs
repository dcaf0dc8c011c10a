/*
 * Cached zone direction code: only the inherited id, order, name, code, default and active fields,
 * all read from one row by direct cast.
 */
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Cache
{
    public class ZoneDirectionCode : CacheItemModelBase
    {
        public ZoneDirectionCode() { }
        /// <summary>
        /// Loads through Load, which delegates to LoadAsSearchResult.
        /// </summary>
        public ZoneDirectionCode(DataRow dr)
        {
            Load(dr);
        }

        public void LoadAsSearchResult(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            Id = (int)dr["ZDC_Id"];
            Order = (int)dr["ZDC_Order"];
            Name = (string)dr["ZDC_Name"];
            Code = (string)dr["ZDC_Code"];
            IsDefault = (bool)dr["ZDC_Default"];
            IsActive = (bool)dr["ZDC_Active"];
        }

        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);
        }
    }
}
