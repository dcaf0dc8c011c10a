/*
 * Loads a named access profile: a description plus nine booleans. There is one boolean for each
 * pairing of Day, Shipment or ShipmentDetail with Share, Earned or Generated. Load and the DataRow
 * constructor both route to LoadAsSearchResult.
 */
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Cache
{
    public class ResourcePriceAccess : CacheItemModelBase
    {
        /// <summary>
        /// Description text; like the name, it is a direct string cast, so a DBNull value throws.
        /// </summary>
        public string RPA_Descr { get; set; }
        public bool RPA_DayShare { get; set; }
        public bool RPA_DayEarned { get; set; }
        public bool RPA_DayGenerated { get; set; }
        public bool RPA_ShipmentShare { get; set; }
        public bool RPA_ShipmentEarned { get; set; }
        public bool RPA_ShipmentGenerated { get; set; }
        public bool RPA_ShipmentDetailShare { get; set; }
        public bool RPA_ShipmentDetailEarned { get; set; }
        public bool RPA_ShipmentDetailGenerated { get; set; }

        public ResourcePriceAccess()
        {

        }

        public ResourcePriceAccess(DataRow dr)
        {
            this.Load(dr);
        }
        /// <summary>
        /// Every flag is a direct bool unbox. If any of the nine columns is null, loading stops at
        /// that column with InvalidCastException, and the assignments made before it remain.
        /// </summary>
        public void LoadAsSearchResult(DataRow dr)
        {
            this.OFF_Id = (int)dr["OFF_Id"];
            this.Id = (int)dr["RPA_Id"];
            this.Name = (string)dr["RPA_Name"];
            this.RPA_Descr = (string)dr["RPA_Descr"];
            this.RPA_DayShare = (bool)dr["RPA_DayShare"];
            this.RPA_DayEarned = (bool)dr["RPA_DayEarned"];
            this.RPA_DayGenerated = (bool)dr["RPA_DayGenerated"];
            this.RPA_ShipmentShare = (bool)dr["RPA_ShipmentShare"];
            this.RPA_ShipmentEarned = (bool)dr["RPA_ShipmentEarned"];
            this.RPA_ShipmentGenerated = (bool)dr["RPA_ShipmentGenerated"];
            this.RPA_ShipmentDetailShare = (bool)dr["RPA_ShipmentDetailShare"];
            this.RPA_ShipmentDetailEarned = (bool)dr["RPA_ShipmentDetailEarned"];
            this.RPA_ShipmentDetailGenerated = (bool)dr["RPA_ShipmentDetailGenerated"];
        }

        public void Load(DataRow dr)
        {
            this.LoadAsSearchResult(dr);
        }
    }
}
