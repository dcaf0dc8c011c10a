/*
 * Records, for a delivery correction order, the resource crediting unit that applies now and the
 * one that applied before, with an optional manual price. Load reads only the key columns and the
 * price. The two ResourceCreditingUnit references are never filled here and stay null until
 * assigned elsewhere.
 */
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Order
{
    public class CorrectionCreditingUnit : OrderModelBase
    {
        public override int Id { get { return CCU_Id; } set { CCU_Id = value; } }

        #region basic entity properties
        public int CCU_Id { get; set; }

        public int CCU_DCO_Id { get; set; } // Delivery Correction Order Id
        public int CCU_RCU_Id { get; set; } // Resource Crediting Unit Id
        public int CCU_RCU_Id_Original { get; set; } // Original Resource Crediting Unit Id. If it has been changed. (Correction Crediting Unit Id)
        public decimal? CCU_ManualPrice { get; set; } // Price, if manual
        #endregion basic entity properties

        #region reference entities
        public ResourceCreditingUnit ResourceCreditingUnit { get; set; }
        public ResourceCreditingUnit OriginalResourceCreditingUnit { get; set; }
        #endregion reference entities

        #region load from db
        public void Load(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            CCU_Id = (int)dr["CCU_Id"];
            CCU_DCO_Id = (int)dr["CCU_DCO_Id"];
            CCU_RCU_Id = (int)dr["CCU_RCU_Id"];
            CCU_RCU_Id_Original = (int)dr["CCU_RCU_Id_Original"];
            // Only the price goes through the nullable helper, so null means no manual price;
            // every id is cast directly and must be present.
            CCU_ManualPrice = Util.CheckForNullableDecimal(dr["CCU_ManualPrice"]);

            this.SetOriginalValues<CorrectionCreditingUnit>(null);
        }
        #endregion load from db
    }
}
