/*
 * Holds a shipment change element with a name and three SCD_ option flags. LoadAsSearchResult
 * reads only the ids and the name. Load adds the flags.
 */
using System;
using System.Data;

namespace Cyritia.Main.Model
{
    public class ShipmentChangeElement : ModelBase
    {
        public int SCE_Id { get; set; }

        public string SCE_Name { get; set; }

        /// <summary>
        /// The three SCD_ flags are filled only by Load, so search results keep the constructor's
        /// false values.
        /// </summary>
        public bool SCD_SkipApproval { get; set; }

        public bool SCD_MakeOrderNotReadyForInvoicing { get; set; }

        public bool SCD_PickupScanPackageWhenAdded { get; set; }

        public int SortOrder { get; set; }

        public ShipmentChangeElement()
        {
            SCE_Name = string.Empty;
            SCD_SkipApproval = false;
            SCD_MakeOrderNotReadyForInvoicing = false;
            SCD_PickupScanPackageWhenAdded = false;
        }

        public void LoadAsSearchResult(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            SCE_Id = (int)dr["SCE_Id"];
            // ToString() turns a DBNull name into an empty string.
            SCE_Name = dr["SCE_Name"].ToString();
        }

        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);
            // Convert.ToBoolean accepts bool, numeric or "True"/"False" values, but throws on
            // DBNull, so these three columns must be filled.
            SCD_SkipApproval = Convert.ToBoolean(dr["SCD_SkipApproval"]);
            SCD_MakeOrderNotReadyForInvoicing = Convert.ToBoolean(dr["SCD_MakeOrderNotReadyForInvoicing"]);
            SCD_PickupScanPackageWhenAdded = Convert.ToBoolean(dr["SCD_PickupScanPackageWhenAdded"]);
        }
    }
}
