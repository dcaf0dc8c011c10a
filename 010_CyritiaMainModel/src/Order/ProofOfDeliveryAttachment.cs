/*
 * Links a proof of delivery to a delivery attachment by key. Load reads OFF_Id and the three
 * integer keys, all cast directly and so required non-null, and leaves the ProofOfDelivery and
 * Attachment references for other code to set.
 */
using System.Data;

namespace Cyritia.Main.Model.Order
{
    public class ProofOfDeliveryAttachment : OrderModelBase
    {
        public override int Id
        {
            get { return PDA_Id; }
            set { PDA_Id = value; }
        }

        public int PDA_Id { get; set; }
        public int PDA_POD_Id { get; set; }
        public int PDA_DEA_Id { get; set; }

        public ProofOfDelivery ProofOfDelivery { get; set; }
        public DeliveryAttachment Attachment { get; set; }

        public void Load(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            PDA_Id = (int)dr["PDA_Id"];
            PDA_POD_Id = (int)dr["PDA_POD_Id"];
            PDA_DEA_Id = (int)dr["PDA_DEA_Id"];

            this.SetOriginalValues<ProofOfDeliveryAttachment>();
        }
    }
}
