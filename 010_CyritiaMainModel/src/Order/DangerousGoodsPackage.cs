/*
 * Joins a dangerous-goods entry to one package through DGP_DGO_Id and DGP_PAC_Id, so one entry can
 * cover several packages through several rows. Load reads only the ids by direct cast. The
 * DangerousGoods and Package references stay null until other code sets them.
 */
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Order
{
    public class DangerousGoodsPackage : OrderModelBase
    {
        public override int Id { get { return DGP_Id; } set { DGP_Id = value; } }

        #region basic entity properties
        public int DGP_Id { get; set; }

        public int DGP_DGO_Id { get; set; }
        public int DGP_PAC_Id { get; set; }
        #endregion basic entity properties

        #region reference entities
        public DangerousGoods DangerousGoods { get; set; }
        public Package Package { get; set; }
        #endregion reference entities

        #region load from DB
        public void Load(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            DGP_Id = (int)dr["DGP_Id"];
            DGP_DGO_Id = (int)dr["DGP_DGO_Id"];
            DGP_PAC_Id = (int)dr["DGP_PAC_Id"];

            this.SetOriginalValues<DangerousGoodsPackage>(null);
        }
        #endregion load from DB
    }
}
