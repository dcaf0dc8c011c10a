/*
 * Holds one delivery capacity row and fills it from a DataRow. Every column is read with a plain
 * cast, so a DBNull in any of them makes Load throw InvalidCastException before SetOriginalValues
 * runs.
 */
using System.Data;

namespace Cyritia.Main.Model.Order
{
    public class DeliveryCapacity : OrderModelBase
    {
        public override int Id
        {
            get => DCA_Id;
            set => DCA_Id = value;
        }
        public int DCA_Id { get; set; }
        public int DCA_DEL_Id { get; set; }
        public int DCA_CAT_Id { get; set; }
        public int DCA_Quantity { get; set; }
        public void Load(DataRow dr)
        {
            OFF_Id = (int)dr["" + nameof(OFF_Id) + ""];
            DCA_Id = (int)dr["" + nameof(DCA_Id) + ""];
            DCA_DEL_Id = (int)dr["" + nameof(DCA_DEL_Id) + ""];
            DCA_CAT_Id = (int)dr["" + nameof(DCA_CAT_Id) + ""];
            DCA_Quantity = (int)dr["" + nameof(DCA_Quantity) + ""];
            // Called only after all five values have been set from the row.
            this.SetOriginalValues<DeliveryCapacity> (null);
        }
    }
}
