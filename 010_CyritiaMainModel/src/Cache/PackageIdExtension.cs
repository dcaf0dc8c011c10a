/*
 * Maps one database row into a cached package-id extension entry: the DataRow constructor calls
 * Load, which only forwards to LoadAsSearchResult, so both paths fill the same fields.
 */
using Cyritia.Main.Utility;
using System;
using System.Data;

namespace Cyritia.Main.Model.Cache
{
    public class PackageIdExtension : CacheItemModelBase

    {
        public int PIE_FirstSignificantPosition { get; set; }
        public int? PIE_LastSignificantPosition { get; set; }
        public int? PIE_TotalLength { get; set; }
        public String PIE_Prefix { get; set; }

        public PackageIdExtension() { }

        public PackageIdExtension(DataRow dr)
        {
            Load(dr);
        }

        public void LoadAsSearchResult(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            Id = (int)dr["PIE_Id"];
            Name = (string)dr["PIE_Name"];
            PIE_FirstSignificantPosition = (int)dr["PIE_FirstSignificantPosition"];
            // The two optional positions go through the nullable helper and stay int?, whereas the
            // first position and the prefix are cast directly, so a DBNull there throws
            // InvalidCastException.
            PIE_LastSignificantPosition = Util.CheckForNullableInteger(dr["PIE_LastSignificantPosition"]);
            PIE_TotalLength = Util.CheckForNullableInteger(dr["PIE_TotalLength"]);
            PIE_Prefix = (String)dr["PIE_Prefix"];
        }

        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);
        }

    }
}
