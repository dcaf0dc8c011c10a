/*
 * Database access for invoice admin fees. Listing by IAG_Id, reading one fee, the delete check and
 * the delete each map to one stored procedure keyed by office. Reordering, activation, default and
 * renaming return false without any database call. CheckDelete and Delete are independent calls,
 * so Delete does not run the check itself.
 */
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Economy.Invoices.InvoiceAdminFees
{
	public class InvoiceAdminFee(IConnectionSettings connectionSettings, ICyritiaLogger cyritiaLogger) : DatabaseAccess(connectionSettings, cyritiaLogger), Model.IChildK2ServerComponent
	{
        /// <summary>
        /// Always reads 0, and any value assigned is discarded.
        /// </summary>
        public int ParentId { get { return 0; } set { } }

        public bool ChangeOrderAlpha(int OFF_Id, int ItemId)
        {
            // Returns false without calling the database, as ChangeOrder, SetActive, SetDefault
            // and SetName here also do.
            return false;
        }

        public bool ChangeOrder(int OFF_Id, int IAF_Id, bool up)
        {
            return false;
        }

        public bool CheckDelete(int OFF_Id, int IAF_Id)
        {
            // The scalar passes through Util.CheckForNullInteger, and deletion counts as allowed
            // only when that yields exactly 0; any other value gives false.
            return (Cyritia.Main.Utility.Util.CheckForNullInteger(
                this.ExecuteScalar(
                    "k2_iaf_check_delete",
                    new object[] { 
                        "OFF_Id", OFF_Id, 
                        "IAF_Id", IAF_Id})) == 0);
        }

        public bool Delete(int OFF_Id, int IAF_Id)
        {
            // Sends only the office and fee id; the result is ExecuteNonQuery's bool, passed
            // through unchanged.
            return this.ExecuteNonQuery(
                "k2_iaf_delete",
                new object[] { 
                        "OFF_Id", OFF_Id, 
                        "IAF_Id", IAF_Id});
        }

        public DataSet GetAll(int OFF_Id, int IAG_Id)
        {
            // Lists the fees for one IAG_Id within the office.
            return this.ExecuteDataSet(
                "k2_iaf_get_all",
                new object[] { 
                    "OFF_Id", OFF_Id, 
                    "IAG_Id", IAG_Id});
        }

        public DataSet GetAllSingle(int OFF_Id, int IAF_Id)
        {
            return this.ExecuteDataSet(
                "k2_iaf_get_all_single",
                new object[] { 
                    "OFF_Id", OFF_Id, 
                    "IAF_Id", IAF_Id});
        }

        public bool SetActive(int OFF_Id, int IAF_Id, bool IAF_Active)
        {
            return false;
        }

        public bool SetDefault(int OFF_Id, int IAF_Id)
        {
            return false;
        }

        public bool SetName(int OFF_Id, int IAF_Id, string IAF_Name)
        {
            return false;
        }
    }
}
