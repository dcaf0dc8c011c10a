/*
 * Holds one resource crediting unit. It carries keys to delivery, shipment, price item or add
 * service, address and resource, a credit part, and income, cost and resource-value amounts with
 * fuel and currency extras. Load copies a DataRow into these fields and then calls
 * SetOriginalValues. The Address, Shipment, PriceAddService and PriceItem references are not
 * loaded there. RCU_Active has no storage of its own and reads and writes the inherited IsActive.
 */
using Cyritia.Main.Utility;
using System.Data;

namespace Cyritia.Main.Model.Order
{
    public class ResourceCreditingUnit : OrderModelBase
    {
        public override int Id
        {
            get { return RCU_Id; }
            set { RCU_Id = value; }
        }

        public int RCU_Id { get; set; }
        public int RCU_RCT_Id { get; set; }
        public int RCU_RCS_Id { get; set; }
        public int RCU_RCU_Id_MainShipmentDeductionOriginal { get; set; }
        public int RCU_STS_Id { get; set; }
        public int RCU_DEL_Id { get; set; }
        public int RCU_SHI_Id { get; set; }
        public int RCU_PAS_Id { get; set; }
        public int RCU_PIT_Id { get; set; }
        public int RCU_ADR_Id { get; set; }
        public int RCU_OFF_Id_Resource { get; set; }
        public int RCU_EMP_Id { get; set; }
        public int RCU_SCO_Id { get; set; }
        public int RCU_WSE_Id { get; set; }
        public int RCU_VHC_Id { get; set; }
        public string RCU_ExportId { get; set; }
        public decimal RCU_CreditPart { get; set; }
        public bool RCU_ManualEditResource { get; set; }
        public bool RCU_ManualEditCreditPart { get; set; }
        public bool RCU_HasValidPrice { get; set; }
        public decimal RCU_Income { get; set; }
        public decimal RCU_IndirectIncome { get; set; }
        public decimal RCU_Cost { get; set; }
        public decimal RCU_IndirectCost { get; set; }
        public decimal RCU_CostFuelExtra { get; set; }
        public decimal RCU_CostCurrencyExtra { get; set; }
        public decimal RCU_ResourceValue { get; set; }
        public decimal RCU_ResourceValueFuelExtra { get; set; }
        public decimal RCU_ResourceValueCurrencyExtra { get; set; }
        /// <summary>
        /// Code that sets IsActive also changes RCU_Active, and the reverse, since both name one
        /// value.
        /// </summary>
        public bool RCU_Active { get { return this.IsActive; } set { this.IsActive = value; } }

        /// <summary>
        /// Used for IntegrationPartnerAPI
        /// </summary>
        public Address Address { get; set; }
        public Shipment Shipment { get; set; }
        public PriceAddService PriceAddService { get; set; }
        public PriceItem PriceItem { get; set; }

        // session temp
        public bool SavedPricesLoaded { get; set; }

        /// <summary>
        /// New units start active through this setter; Load later overwrites the value with the
        /// row's RCU_Active.
        /// </summary>
        public ResourceCreditingUnit()
        {
            this.RCU_Active = true;
        }

        /// <summary>
        /// RCU_RCT_Id, RCU_RCS_Id, RCU_DEL_Id and RCU_OFF_Id_Resource are required columns cast
        /// directly. The other keys go through CheckForNullInteger, and a missing column throws
        /// ArgumentException.
        /// </summary>
        public void Load(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            RCU_Id = (int)dr["RCU_Id"];
            RCU_RCT_Id = (int)dr["RCU_RCT_Id"];
            RCU_RCS_Id = (int)dr["RCU_RCS_Id"];
            RCU_RCU_Id_MainShipmentDeductionOriginal = Util.CheckForNullInteger(dr["RCU_RCU_Id_MainShipmentDeductionOriginal"]);
            RCU_STS_Id = Util.CheckForNullInteger(dr["RCU_STS_Id"]);
            RCU_DEL_Id = (int)dr["RCU_DEL_Id"];
            RCU_SHI_Id = Util.CheckForNullInteger(dr["RCU_SHI_Id"]);
            RCU_PAS_Id = Util.CheckForNullInteger(dr["RCU_PAS_Id"]);
            RCU_PIT_Id = Util.CheckForNullInteger(dr["RCU_PIT_Id"]);
            RCU_ADR_Id = Util.CheckForNullInteger(dr["RCU_ADR_Id"]);
            RCU_OFF_Id_Resource = (int)dr["RCU_OFF_Id_Resource"];
            RCU_EMP_Id = Util.CheckForNullInteger(dr["RCU_EMP_Id"]);
            RCU_SCO_Id = Util.CheckForNullInteger(dr["RCU_SCO_Id"]);
            RCU_WSE_Id = Util.CheckForNullInteger(dr["RCU_WSE_Id"]);
            RCU_VHC_Id = Util.CheckForNullInteger(dr["RCU_VHC_Id"]);
            RCU_ExportId = Util.CheckForNullString(dr["RCU_ExportId"]);
            // The credit part and all money columns are cast straight to decimal, so a DBNull in
            // any of them throws InvalidCastException. As non-nullable properties they read 0 on a
            // new unit.
            RCU_CreditPart = (decimal)dr["RCU_CreditPart"];
            RCU_ManualEditResource = (bool)dr["RCU_ManualEditResource"];
            RCU_ManualEditCreditPart = (bool)dr["RCU_ManualEditCreditPart"];
            RCU_HasValidPrice = (bool)dr["RCU_HasValidPrice"];
            RCU_Income = (decimal)dr["RCU_Income"];
            RCU_IndirectIncome = (decimal)dr["RCU_IndirectIncome"];
            RCU_Cost = (decimal)dr["RCU_Cost"];
            RCU_IndirectCost = (decimal)dr["RCU_IndirectCost"];
            RCU_CostFuelExtra = (decimal)dr["RCU_CostFuelExtra"];
            RCU_CostCurrencyExtra = (decimal)dr["RCU_CostCurrencyExtra"];
            RCU_ResourceValue = (decimal)dr["RCU_ResourceValue"];
            RCU_ResourceValueFuelExtra = (decimal)dr["RCU_ResourceValueFuelExtra"];
            RCU_ResourceValueCurrencyExtra = (decimal)dr["RCU_ResourceValueCurrencyExtra"];
            // Assigned through the property, so the row's value ends up in the inherited IsActive.
            RCU_Active = (bool)dr["RCU_Active"];

            // Runs after RCU_Active, so the active state is already set when it is called.
            this.SetOriginalValues<ResourceCreditingUnit>();
        }
    }
}
