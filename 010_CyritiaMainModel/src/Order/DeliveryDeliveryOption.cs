/*
 * Holds one delivery option row for a delivery and fills it from a DataRow. Load reads the
 * combination Id and completion date through Util helpers and the remaining columns with plain
 * casts, then calls SetOriginalValues.
 */
using Cyritia.Main.Utility;
using System;
using System.Data;

namespace Cyritia.Main.Model.Order
{
    public class DeliveryDeliveryOption : OrderModelBase
    {
        public override int Id
        {
            get => DDO_Id;
            set => DDO_Id = value;
        }
        public int DDO_Id { get; set; }
        public int DDO_DDO_Id_Combination { get; set; }
        public int DDO_DEL_Id { get; set; }
        public int DDO_DEO_Id { get; set; }
        public bool DDO_Completed { get; set; }
        public DateTime? DDO_CompletedDate { get; set; }
        public void Load(DataRow dr)
        {
            OFF_Id = (int)dr["" + nameof(OFF_Id) + ""];
            DDO_Id = (int)dr["" + nameof(DDO_Id) + ""];
            // Only this Id goes through Util.CheckForNullInteger. The other Ids are cast directly
            // and throw on DBNull.
            DDO_DDO_Id_Combination = Util.CheckForNullInteger(dr["" + nameof(DDO_DDO_Id_Combination) + ""]);
            DDO_DEL_Id = (int)dr["" + nameof(DDO_DEL_Id) + ""];
            DDO_DEO_Id = (int)dr["" + nameof(DDO_DEO_Id) + ""];
            DDO_Completed = (bool)dr["" + nameof(DDO_Completed) + ""];
            // The completion date is nullable and read separately from the DDO_Completed flag.
            // Load does not check that the two agree.
            DDO_CompletedDate = Util.CheckForNullableDate(dr["" + nameof(DDO_CompletedDate) + ""]);
            this.SetOriginalValues<DeliveryDeliveryOption> (null);
        }
    }
}
