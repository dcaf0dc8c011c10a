/*
 * Builds a flat row for a service-type listing from one DataRow. It holds its own OFF_Id instead
 * of inheriting ModelBase, and it reads the ids from the PLI_Id and PST_Id columns rather than the
 * PLT_ ones.
 */
using System;
using System.Data;

using Cyritia.Main.Utility;

namespace Cyritia.Main.Model
{
    public class PriceListServiceTypeModel
    {
        public int OFF_Id { get; set; }

        public int PLT_PLI_Id { get; set; }

        public int PLT_PST_Id { get; set; }

        public int PLT_PZC_Id { get; set; }

        public string PST_Name { get; set; }

        public int SEL_Id { get; set; }

        public string SEL_Name { get; set; }

        public bool Available { get; set; }

        public bool AvailableOnInternet { get; set; }

        public PriceListServiceTypeModel()
        {
        }

        /// <summary>
        /// The names use ToString, and DBNull.ToString returns an empty string, so a null name
        /// becomes "" instead of throwing. The ids cast with (int) must be non-null.
        /// </summary>
        public PriceListServiceTypeModel(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            PLT_PLI_Id = (int)dr["PLI_Id"];
            PLT_PST_Id = (int)dr["PST_Id"];
            PLT_PZC_Id = Util.CheckForNullInteger(dr["PLT_PZC_Id"]);
            PST_Name = dr["PST_Name"].ToString();
            SEL_Id = (int)dr["SEL_Id"];
            SEL_Name = dr["SEL_Name"].ToString();
            // Derived from whether PLT_Id is null. For example, a row with PLT_Id DBNull gives
            // Available false, and a row with PLT_Id 7 gives true. The value of PLT_Id itself is
            // not kept.
            Available = dr["PLT_Id"] != DBNull.Value;
            AvailableOnInternet = Util.CheckForNullBool(dr["PLT_AvailableOnInternet"]);
        }
    }
}
