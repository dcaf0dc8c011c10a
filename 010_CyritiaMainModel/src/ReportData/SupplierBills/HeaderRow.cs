/*
 * Holds one supplier bill row with its resource data, filled from a System.Data.DataRow either by
 * the DataRow constructor or by calling Load on an instance made with the parameterless one. Load
 * maps each column onto a field by name. Key ids and amounts are cast directly, so a DBNull in any
 * of them throws InvalidCastException, while the RCU reference ids go through
 * Util.CheckForNullInteger.
 */
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.ReportData.SupplierBills
{
    public class HeaderRow
    {
        public int OFF_Id;
        public int SBI_Id;
        public int SBR_Id;
        public int SBR_RCU_OFF_Id;
        public int SBR_RCU_Id;
        public int RCU_EMP_Id;
        public int RCU_VHC_Id;
        public int RCU_SCO_Id;
        public int RCU_DEL_Id;
        public int RCU_SHI_Id;
        public int RCU_PAS_Id;
        public int RCU_PIT_Id;
        public int RCU_ADR_Id;

        public decimal RCU_CreditPart;
        
        /// <summary>
        /// The _Standard fields are filled from columns without that suffix (SBR_InvoicedAmount and
        /// the three RCU_ResourceValue columns), so a rename must keep both names in step.
        /// </summary>
        public decimal SBR_InvoicedAmount_Standard;
        public decimal RCU_ResourceValue_Standard;
        public decimal RCU_ResourceValueFuelExtra_Standard;
        public decimal RCU_ResourceValueCurrencyExtra_Standard;

        public Tables.PIY_PriceItemType? PIY_Id;

        public HeaderRow()
        {

        }

        public HeaderRow(System.Data.DataRow dr)
        {
            Load(dr);
        }

        /// <summary>
        /// Public, so an existing instance can be refilled from another row; it overwrites every
        /// field it reads, and PIY_Id is not read from the row and keeps whatever value it had.
        /// </summary>
        public void Load(System.Data.DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            SBI_Id = (int)dr["SBI_Id"];
            SBR_Id = (int)dr["SBR_Id"];
            SBR_RCU_OFF_Id = (int)dr["SBR_RCU_OFF_Id"];
            SBR_RCU_Id = (int)dr["SBR_RCU_Id"];

            SBR_InvoicedAmount_Standard = (decimal)dr["SBR_InvoicedAmount"];

            RCU_EMP_Id = Util.CheckForNullInteger(dr["RCU_EMP_Id"]);
            RCU_VHC_Id = Util.CheckForNullInteger(dr["RCU_VHC_Id"]);
            RCU_SCO_Id = Util.CheckForNullInteger(dr["RCU_SCO_Id"]);
            // Like the other RCU ids, the delivery id may be null when the row has no
            // delivery.
            RCU_DEL_Id = Util.CheckForNullInteger(dr["RCU_DEL_Id"]);
            RCU_SHI_Id = Util.CheckForNullInteger(dr["RCU_SHI_Id"]);

            RCU_PAS_Id = Util.CheckForNullInteger(dr["RCU_PAS_Id"]);
            RCU_PIT_Id = Util.CheckForNullInteger(dr["RCU_PIT_Id"]);
            RCU_ADR_Id = Util.CheckForNullInteger(dr["RCU_ADR_Id"]);
            RCU_CreditPart = (decimal)dr["RCU_CreditPart"];

            RCU_ResourceValue_Standard = (decimal)dr["RCU_ResourceValue"];
            RCU_ResourceValueFuelExtra_Standard = (decimal)dr["RCU_ResourceValueFuelExtra"];
            RCU_ResourceValueCurrencyExtra_Standard = (decimal)dr["RCU_ResourceValueCurrencyExtra"];
        }
    }
}
