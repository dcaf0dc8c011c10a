/*
 * Loads the keys, invoice status and credit flag of a consignment from a DataRow, then calls
 * SetOriginalValues.
 */
using System.Data;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Order
{
    public class ConsignmentInformation : OrderModelBase
    {
        #region basic entity properties
        public override int Id { get { return DEL_Id; } set { DEL_Id = value; } }
        public int DEL_Id { get; set; }

        public int CUS_Id { get; set; }
        public int CNT_Id { get; set; }
        public DIS_DeliveryInvoiceStatus DIS_Id { get; set; }

        public bool DEL_CreditConsignment { get; set; }
        #endregion basic entity properties

        #region load from DB
        public void Load(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            // DEL_Id, which Id aliases, is read from the DEL_Id_Consignment column.
            DEL_Id = (int)dr["DEL_Id_Consignment"];
            CUS_Id = (int)dr["DEL_CUS_Id"];
            CNT_Id = Util.CheckForNullInteger(dr["DEL_CNT_Id"]);
            // This cast unboxes rather than converts, so the column must hold exactly the enum's
            // underlying type; any other integer type throws InvalidCastException.
            DIS_Id = (DIS_DeliveryInvoiceStatus)dr["DEL_DIS_Id"];
            DEL_CreditConsignment = (bool)dr["DEL_CreditConsignment"];

            this.SetOriginalValues<ConsignmentInformation>(null);
        }
        #endregion
    }
}
