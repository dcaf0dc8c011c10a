/*
 * Holds the starting and ending quantity of one loose item on a delivery, filled from a DataRow
 * before SetOriginalValues is called.
 */
using Cyritia.Main.Utility;
using System.Data;

namespace Cyritia.Main.Model.Order
{
    public class DeliveryLooseItemBalance : OrderModelBase
    {
        public override int Id
        {
            get => DLB_Id;
            set => DLB_Id = value;
        }

        public int DLB_Id { get; set; }
        public int DLB_DEL_Id { get; set; }
        public int DLB_LIT_Id { get; set; }
        /// <summary>
        /// The quantities are nullable, so a balance with no recorded count stays null instead of
        /// reading as zero.
        /// </summary>
        public int? DLB_StartingQuantity { get; set; }
        public int? DLB_EndingQuantity { get; set; }
        /// <summary>
        /// Load never sets DLB_LIT_Name, so it keeps whatever value it had before the load.
        /// </summary>
        public string DLB_LIT_Name { get; set; }

        public void Load(DataRow dr)
        {
            OFF_Id = (int)dr["" + nameof(OFF_Id) + ""];
            DLB_Id = (int)dr["" + nameof(DLB_Id) + ""];
            // The delivery Id goes through CheckForNullInteger, while the item Id is cast
            // directly.
            DLB_DEL_Id = Util.CheckForNullInteger(dr["" + nameof(DLB_DEL_Id) + ""]);
            DLB_LIT_Id = (int)dr["" + nameof(DLB_LIT_Id) + ""];
            DLB_StartingQuantity = Util.CheckForNullableInteger(dr["" + nameof(DLB_StartingQuantity) + ""]);
            DLB_EndingQuantity = Util.CheckForNullableInteger(dr["" + nameof(DLB_EndingQuantity) + ""]);
            this.SetOriginalValues<DeliveryLooseItemBalance> (null);
        }
    }
}
