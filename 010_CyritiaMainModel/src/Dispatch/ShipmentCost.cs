using Cyritia.Main.Utility;
using System;
using System.Data;
using System.Linq;

namespace Cyritia.Main.Model.Dispatch
{
    /// <summary>
    /// Represents a ShipmentCost.
    /// </summary>
    [Serializable]
    public class ShipmentCost : ModelBase, IShipmentCostData
    {
        #region Public Properties

        /// <summary>
        /// Identifier DEL_Id of the delivery.
        /// </summary>
        public int DEL_Id { get; set; }
        /// <summary>
        /// Identifier SHI_Id of the shipment.
        /// </summary>
        public int SHI_Id { get; set; }
        /// <summary>
        /// The cost - to be paid to the employee or unit driver.
        /// </summary>
        public decimal SHI_Cost { get; set; }
        /// <summary>
        /// The indirect cost (from subcontractor statistics) - the difference between value and cost of a subcontractor shipment that is to be paid to the subcontractor.
        /// </summary>
        public decimal SHI_IndirectCost { get; set; }
        /// <summary>
        /// The internal subcontractor cost - measures the difference between amount paid to subcontractor driver and invoice amount for the subcontractor.
        /// </summary>
        public decimal SHI_InternalIndirectCost { get; set; }
        /// <summary>
        /// The own cost - target costs paid for the order based on the order usage that are not paid to the driver based on his/her kpi key rate. Used values:
        /// - For our employee: SHI_Cost
        /// - For a subcontractor tour: Own cost (internal)
        /// - For a subcontractor consignment shipment: SHI_IndirectCost
        /// - For a savings collie: Small share of SHI_Cost
        /// Base usage: Employees or Forwarders, while Employees can also claim savings on Forwarders
        /// A subcontractor consignment shipment has both.
        /// </summary>
        public decimal? RCU_Cost { get; set; }
        /// <summary>
        /// The indirect own  cost - target costs paid for the order based on the order usage that are not paid to the driver based on his/her kpi key rate. Used values:
        /// - For our employee: 0
        /// - For a subcontractor tour: Indirect own cost (internal)
        /// - For a subcontractor consignment shipment: SHI_Cost
        /// - For a savings collie: 0
        /// Base usage: Employees or Forwarders, while Employees can also claim savings on Forwarders
        /// A subcontractor consignment shipment has both.
        /// </summary>
        public decimal? RCU_IndirectCost { get; set; }
        /// <summary>
        /// The last change date and time.
        /// </summary>
        public DateTime SHI_Changed { get; set; }
        /// <summary>
        /// The shipment cost update counter. This tells, if shipment costs shall be updated when saving the data access object.
        /// </summary>
        public byte SHI_ShipmentCostUpdateCounter { get; set; }
        /// <summary>
        /// Identifier of the region. This is needed additionally for shipment costs window to not need to read the region separately for every shipment.
        /// </summary>
        public int REG_Id { get; set; }

        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// Loads as search result.
        /// </summary>
        /// <param name="dr">The dr.</param>
        public static void LoadAsSearchResult(DataRow dr)
        {
        }

        /// <summary>
        /// Loads this instance.
        /// </summary>
        /// <param name="dr">The dr.</param>
        public void Load(DataRow dr)
        {
            // The search-result load reads nothing. The row needs exactly the columns below.
            LoadAsSearchResult(dr);
            OFF_Id = (int)dr["OFF_Id"];
            // Delivery, shipment and cost columns are required. Casting unboxes, so a null or a
            // non-decimal column throws.
            DEL_Id = (int)dr["DEL_Id"];
            SHI_Id = (int)dr["SHI_Id"];
            SHI_Cost = (decimal)dr["SHI_Cost"];
            SHI_IndirectCost = (decimal)dr["SHI_IndirectCost"];
            SHI_InternalIndirectCost = (decimal)dr["SHI_InternalIndirectCost"];
            // Own costs stay null when no target cost row exists. Null is distinct from an own
            // cost of 0, which the employee case uses for the indirect part.
            RCU_Cost = Util.CheckForNullableDecimal(dr["RCU_Cost"]);
            RCU_IndirectCost = Util.CheckForNullableDecimal(dr["RCU_IndirectCost"]);
            SHI_Changed = (DateTime)dr["SHI_Changed"];
            // The cost update counter is a tinyint read as byte, range 0 to 255. It tells the save
            // whether costs are recalculated.
            SHI_ShipmentCostUpdateCounter = (byte)dr["SHI_ShipmentCostUpdateCounter"];
            // The region id is required and loaded together with the costs. The cost window then
            // needs no separate region read per shipment.
            REG_Id = (int)dr["REG_Id"];
        }

        #endregion Public Methods
    }
}
