/*
 * Gathers one delivery's ids together with its price add-services, expenses, items, shipments,
 * addresses, crediting units and consigned original shipments. Every list starts empty, so callers
 * can iterate or add without a null check unless a list is replaced.
 */
using Cyritia.Main.Model.Tables;

namespace Cyritia.Main.Model.Accounting
{
    public class Delivery
    {
        public int OFF_Id { get; set; }
        public int DEL_Id { get; set; }
        public int DEL_CUS_Id { get; set; }
        public int DEL_CPR_Id { get; set; }
        public int DEL_PST_Id { get; set; }
        public int DEL_PVT_Id { get; set; }
        public int DEL_PLI_Id { get; set; }
        public int DEL_MAS_Id { get; set; }
        public int DEL_APR_Id { get; set; }
        public int DEL_REG_Id { get; set; }
        public int DEL_TRA_Id { get; set; }
        public int CON_Id { get; set; }
        public CCS_ConsignmentCostSplit CCS_Id { get; set; }
        /// <summary>
        /// Any non-zero CCS_Id value counts as a consignment; the zero value of
        /// CCS_ConsignmentCostSplit means not a consignment.
        /// </summary>
        public bool IsConsignment => CCS_Id != 0;
        public DateTime DEL_OrderDate { get; set; }
        public List<PriceAddService> PriceAddServices { get; set; } = new List<PriceAddService>();
        public List<PriceExpense> PriceExpenses { get; set; } = new List<PriceExpense>();
        public List<PriceItem> PriceItems { get; set; } = new List<PriceItem>();
        public List<Shipment> Shipments { get; set; } = new List<Shipment>();
        public List<Address> Addresses { get; set; } = new List<Address>();
        public List<ResourceCreditingUnit> ResourceCreditingUnits { get; set; } = new List<ResourceCreditingUnit>();
        public List<ConsignmentOriginalShipment> ConsignedOriginalShipments { get; set; } = new List<ConsignmentOriginalShipment>();
    }
}
