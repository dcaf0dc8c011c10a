/*
 * Holds one dated crediting correction made by a user on a shipment, with a take amount and a give
 * amount, each tied to a resource crediting unit, plus a description. The constructor sets
 * CCO_Descr to "" for instances built in code. Load overwrites every field from a DataRow and then
 * calls SetOriginalValues.
 */
using System;
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Order
{
    public class CreditingCorrection : OrderModelBase
    {
        public override int Id { get { return CCO_Id; } set { CCO_Id = value; } }

        #region basic entity properties
        public int CCO_Id { get; set; }

        public int CCO_CCT_Id { get; set; }
        public int CCO_USR_Id { get; set; }
        public int CCO_DCS_Id { get; set; }
        public int CCO_SHI_Id { get; set; }
        public int CCO_RCU_Id_Take { get; set; }
        public int CCO_RCU_Id_Give { get; set; }

        public DateTime CCO_Date { get; set; }
        public decimal CCO_Amount_Take { get; set; }
        public decimal CCO_Amount_Give { get; set; }
        public string CCO_Descr { get; set; }
        #endregion basic entity properties

        #region Constructor
        public CreditingCorrection()
        {
            CCO_Descr = "";
        }
        #endregion Constructor
        #region load from DB
        public void Load(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            CCO_Id = (int)dr["CCO_Id"];
            // CCO_CCT_Id, CCO_DCS_Id and both RCU ids pass through the Util helper, so either side
            // of the take/give pair may be absent. The user, shipment, date, amounts and
            // description are cast directly and must be non-null.
            CCO_CCT_Id = Util.CheckForNullInteger(dr["CCO_CCT_Id"]);
            CCO_USR_Id = (int)dr["CCO_USR_Id"];
            CCO_DCS_Id = Util.CheckForNullInteger(dr["CCO_DCS_Id"]);
            CCO_SHI_Id = (int)dr["CCO_SHI_Id"];
            CCO_RCU_Id_Take = Util.CheckForNullInteger(dr["CCO_RCU_Id_Take"]);
            CCO_RCU_Id_Give = Util.CheckForNullInteger(dr["CCO_RCU_Id_Give"]);
            CCO_Date = (DateTime)dr["CCO_Date"];
            CCO_Amount_Take = (decimal)dr["CCO_Amount_Take"];
            CCO_Amount_Give = (decimal)dr["CCO_Amount_Give"];
            CCO_Descr = (string)dr["CCO_Descr"];

            this.SetOriginalValues<CreditingCorrection>(null);
        }
        #endregion load from DB
    }
}
