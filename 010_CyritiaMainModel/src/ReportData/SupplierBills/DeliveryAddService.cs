/*
 * Maps one row from a DataRow into typed properties: the DataRow constructor calls Load, which
 * reads each column by name, so a missing column throws ArgumentException and DBNull in a directly
 * cast column throws InvalidCastException.
 */
using Cyritia.Main.Utility;
using System.Data;

namespace Cyritia.Main.Model.ReportData.SupplierBills
{
    public class DeliveryAddService
    {
        // #############################################################################################
        // Properties
        // #############################################################################################
        public int OFF_Id { get; set; }
        public int PAS_Id { get; set; }
        public int PAS_DEL_Id { get; set; }
        public int PAS_SHI_Id { get; set; }
        public int INR_Id { get; set; }
        public string? PAS_Descr { get; set; }
        public decimal PAS_Quantity { get; set; }
        public decimal PAS_PFactorOffTime { get; set; }
        public string? PAT_Name { get; set; }
        public string? PAT_Descr { get; set; }

        public DeliveryAddService()
        {
        }

        /// <summary>
        /// Load is public, so it can also be called again on an existing instance to overwrite
        /// every property from another row.
        /// </summary>
        public DeliveryAddService(DataRow dr)
        {
            Load(dr);
        }

        // #############################################################################################
        // Metoder
        // #############################################################################################
        public void Load(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            PAS_Id = (int)dr["PAS_Id"];
            PAS_DEL_Id = (int)dr["PAS_DEL_Id"];
            // PAS_SHI_Id is the only column here read through a null helper; every other column
            // must hold a value of exactly the cast type.
            PAS_SHI_Id = Util.CheckForNullInteger(dr["PAS_SHI_Id"]);
            INR_Id = (int)dr["INR_Id"];
            PAS_Descr = (string)dr["PAS_Descr"];
            PAS_Quantity = (decimal)dr["PAS_Quantity"];
            PAS_PFactorOffTime = (decimal)dr["PAS_PFactorOffTime"];
            PAT_Name = (string)dr["PAT_Name"];
            PAT_Descr = (string)dr["PAT_Descr"];
        }
    }
}
