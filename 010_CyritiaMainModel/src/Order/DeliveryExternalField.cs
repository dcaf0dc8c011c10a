/*
 * Holds one named external value attached to a delivery, optionally tied to a shipment and a
 * package. It is filled from a DataRow and ends with SetOriginalValues.
 */
using Cyritia.Main.Utility;
using System.Data;

namespace Cyritia.Main.Model.Order
{
    public class DeliveryExternalField : OrderModelBase
    {
        public override int Id
        {
            get => DEF_Id;
            set => DEF_Id = value;
        }
        public int DEF_Id { get; set; }
        public int DEF_DEL_Id { get; set; }
        public int DEF_SHI_Id { get; set; }
        public int DEF_PAC_Id { get; set; }
        public int DEF_EDT_Id { get; set; }
        public string DEF_Name { get; set; }
        public string DEF_Value { get; set; }
        /// <summary>
        /// Load leaves Shipment and Package unassigned. Only their Ids are read.
        /// </summary>
        public Shipment Shipment { get; set; }
        public Package Package { get; set; }

        public void Load(DataRow dr)
        {
            OFF_Id = (int)dr["" + nameof(OFF_Id) + ""];
            DEF_Id = (int)dr["" + nameof(DEF_Id) + ""];
            // These four columns use literal unprefixed names rather than nameof, so renaming the
            // DEF_ properties does not change which columns are read.
            DEF_DEL_Id = (int)dr["DEL_Id"];
            DEF_SHI_Id = Util.CheckForNullInteger(dr["SHI_Id"]);
            DEF_PAC_Id = Util.CheckForNullInteger(dr["PAC_Id"]);
            DEF_EDT_Id = (int)dr["EDT_Id"];
            DEF_Name = (string)dr["" + nameof(DEF_Name) + ""];
            DEF_Value = (string)dr["" + nameof(DEF_Value) + ""];
            this.SetOriginalValues<DeliveryExternalField>(null);
        }
    }
}
