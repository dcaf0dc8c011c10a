/*
 * Holds one product line of a delivery and fills it from a DataRow with plain casts only. A DBNull
 * in any column throws InvalidCastException before SetOriginalValues is reached.
 */
using System.Data;

namespace Cyritia.Main.Model.Order
{
    public class DeliveryDeliveryProduct : OrderModelBase
    {
        public override int Id
        {
            get => DPR_Id;
            set => DPR_Id = value;
        }

        public int DPR_Id { get; set; }
        public int DPR_DEL_Id { get; set; }
        public int DPR_PRO_Id { get; set; }
        public int DPR_Quantity { get; set; }
        public bool DPR_QuantityManualEdit { get; set; }

        public void Load(DataRow dr)
        {
            OFF_Id = (int)dr["" + nameof(OFF_Id) + ""];
            DPR_Id = (int)dr["" + nameof(DPR_Id) + ""];
            DPR_DEL_Id = (int)dr["" + nameof(DPR_DEL_Id) + ""];
            DPR_PRO_Id = (int)dr["" + nameof(DPR_PRO_Id) + ""];
            DPR_Quantity = (int)dr["" + nameof(DPR_Quantity) + ""];
            // The manual-edit flag is cast straight to bool, so the column must never hold DBNull.
            DPR_QuantityManualEdit = (bool)dr["" + nameof(DPR_QuantityManualEdit) + ""];
            this.SetOriginalValues<DeliveryDeliveryProduct>(null);
        }
    }
}
