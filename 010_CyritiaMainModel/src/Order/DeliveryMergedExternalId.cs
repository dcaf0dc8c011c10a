/*
 * Holds one extra external Id and sub-Id merged into a delivery, filled from a DataRow and
 * followed by SetOriginalValues.
 */
using System.Data;

namespace Cyritia.Main.Model.Order
{
    public class DeliveryMergedExternalId : OrderModelBase
    {
        public override int Id
        {
            get => DEI_Id;
            set => DEI_Id = value;
        }

        public int DEI_Id { get; set; }
        public int DEI_DEL_Id { get; set; }
        public string DEI_ExternalId { get; set; }
        public string DEI_ExternalSubId { get; set; }

        public void Load(DataRow dr)
        {
            OFF_Id = (int)dr["" + nameof(OFF_Id) + ""];
            DEI_Id = (int)dr["" + nameof(DEI_Id) + ""];
            DEI_DEL_Id = (int)dr["" + nameof(DEI_DEL_Id) + ""];
            // ToString turns a DBNull into an empty string, so both external Id properties are
            // non-null after Load.
            DEI_ExternalId = dr["" + nameof(DEI_ExternalId) + ""].ToString();
            DEI_ExternalSubId = dr["" + nameof(DEI_ExternalSubId) + ""].ToString();
            this.SetOriginalValues<DeliveryMergedExternalId>(null);
        }
    }
}
