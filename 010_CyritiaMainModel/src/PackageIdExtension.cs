/*
 * Holds a package id extension setting: significant positions, total length, prefix and whether it
 * is used in package and freight bill lookups. LoadAsSearchResult reads only OFF_Id, id and name,
 * and Load calls it and then reads the rest, so a full load needs every column while a list query
 * may return just three.
 */
using System.Data;
using Newtonsoft.Json.Linq;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model
{
    public class PackageIdExtension : ModelBase
    {

        public int PIE_Id { get; set; }
        public string PIE_Name { get; set; }
        public int PIE_FirstSignificantPosition { get; set; }
        public int? PIE_LastSignificantPosition { get; set; }
        public int? PIE_TotalLength { get; set; }
        public string PIE_Prefix { get; set; }
        public bool PIE_UseInPackageLookup { get; set; }
        public bool PIE_UseInFreightBillLookup { get; set; }

        public PackageIdExtension()
        {
            PIE_Name = "";
            PIE_Prefix = "";
        }

        public void LoadAsSearchResult(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            PIE_Id = (int)dr["PIE_Id"];
            PIE_Name = (string)dr["PIE_Name"];
        }

        public void Load(DataRow dr)
        {
			LoadAsSearchResult(dr);

			// The first position is required and cast directly, while the last position and total
			// length are nullable and go through the Util helper.
			PIE_FirstSignificantPosition = (int)dr["PIE_FirstSignificantPosition"];
			PIE_LastSignificantPosition = Util.CheckForNullableInteger(dr["PIE_LastSignificantPosition"]);
			PIE_TotalLength = Util.CheckForNullableInteger(dr["PIE_TotalLength"]);
			PIE_Prefix = (string)dr["PIE_Prefix"];
			PIE_UseInPackageLookup = (bool)dr["PIE_UseInPackageLookup"];
			PIE_UseInFreightBillLookup = (bool)dr["PIE_UseInFreightBillLookup"];
        }
    }
}
