/*
 * Joins a damage record to one package through DAP_DAM_Id and DAP_PAC_Id. Load fills only OFF_Id
 * and the three keys by direct cast. The Damage and Package references stay null until other code
 * sets them.
 */
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Order
{
    public class DamagePackage : OrderModelBase
    {
        public override int Id { get { return DAP_Id; } set { DAP_Id = value; } }

        #region basic entity properties
        public int DAP_Id { get; set; }

        public int DAP_DAM_Id { get; set; }
        public int DAP_PAC_Id { get; set; }
        #endregion basic entity properties

        #region reference entities
        public Damage Damage { get; set; }
        public Package Package { get; set; }
        #endregion reference entities

        #region load from DB
        public void Load(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            DAP_Id = (int)dr["DAP_Id"];
            DAP_DAM_Id = (int)dr["DAP_DAM_Id"];
            DAP_PAC_Id = (int)dr["DAP_PAC_Id"];

            this.SetOriginalValues<DamagePackage>(null);
        }
        #endregion load from DB
    }
}
