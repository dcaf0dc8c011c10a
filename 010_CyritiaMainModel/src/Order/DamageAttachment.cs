/*
 * Joins a damage record to a delivery attachment through DAA_DAM_Id and DAA_DEA_Id. Load fills
 * only OFF_Id and the three keys by direct cast. The Damage and Attachment references stay null
 * until other code sets them.
 */
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Order
{
    public class DamageAttachment : OrderModelBase
    {
        public override int Id { get { return DAA_Id; } set { DAA_Id = value; } }

        #region basic entity properties
        public int DAA_Id { get; set; }

        public int DAA_DAM_Id { get; set; }
        public int DAA_DEA_Id { get; set; }
        #endregion basic entity properties

        #region reference entities
        public Damage Damage { get; set; }
        public DeliveryAttachment Attachment { get; set; }
        #endregion reference entities

        #region load from DB
        public void Load(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            DAA_Id = (int)dr["DAA_Id"];
            DAA_DAM_Id = (int)dr["DAA_DAM_Id"];
            DAA_DEA_Id = (int)dr["DAA_DEA_Id"];

            this.SetOriginalValues<DamageAttachment>(null);
        }
        #endregion load from DB
    }
}
