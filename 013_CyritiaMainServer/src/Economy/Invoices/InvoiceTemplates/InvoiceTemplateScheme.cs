/*
 * Maps each invoice template scheme operation to one office-scoped stored procedure: listing,
 * single reads, report choices, save, rename, activation, default, stepwise reordering, and delete
 * with a separate pre-check. Alphabetical and drag reordering return false without touching the
 * database. Reads return the procedure's DataSet unchanged, writes return ExecuteNonQuery's bool,
 * and Save returns an integer scalar.
 */
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Economy.Invoices.InvoiceTemplates
{
    /// <summary>
    /// Gives access to all data concerning InvoiceTemplateSchemes
    /// </summary>
    public class InvoiceTemplateScheme(IConnectionSettings connectionSettings, ICyritiaLogger cyritiaLogger) : DatabaseAccess(connectionSettings, cyritiaLogger), Model.IChildK2ServerComponent
    {
        /// <summary>
        /// Always reads 0, and any value assigned is discarded.
        /// </summary>
        public int ParentId { get { return 0; } set { } }

        public bool ChangeOrderAlpha(int OFF_Id, int ItemId)
        {
            // Returns false with no database call; only stepwise ChangeOrder reorders schemes.
            return false;
        }

        public bool ChangeOrder(int OFF_Id, int ITS_Id, bool up)
        {
            // The up flag is forwarded as is, so the procedure alone decides which neighbour the
            // scheme swaps with and what happens at either end of the order.
            return this.ExecuteNonQuery(
                "k2_its_change_order",
                new object[] { 
                    "OFF_Id", OFF_Id, 
                    "ITS_Id", ITS_Id,
                    "up", up  
                });
        }

        public bool ChangeOrderDrag(int OFF_Id, int ITS_Id_Move, int ITS_Id_Target)
        {
            // Returns false with no database call, whatever the move and target ids are.
            return false;
        }

        public bool CheckDelete(int OFF_Id, int ITS_Id)
        {
            // Deletion counts as allowed only when Util.CheckForNullInteger of the check
            // procedure's scalar equals 0.
            return (Cyritia.Main.Utility.Util.CheckForNullInteger(
                this.ExecuteScalar(
                    "k2_its_check_delete",
                    new object[] { 
                        "OFF_Id", OFF_Id, 
                        "ITS_Id", ITS_Id})) == 0);
        }

        public bool Delete(int OFF_Id, int ITS_Id)
        {
            // Runs the delete directly; it does not call CheckDelete first, so a caller that needs
            // the guard must run it beforehand.
            return this.ExecuteNonQuery(
                "k2_its_delete",
                new object[] { 
                    "OFF_Id", OFF_Id, 
                    "ITS_Id", ITS_Id});
        }

        /// <summary>
        /// Gets all InvoiceTemplateSchemes
        /// </summary>
        /// <param name="OFF_Id">Office Id</param>
        /// <param name="NoUse">Not used</param>
        /// <returns></returns>
        public DataSet GetAll(int OFF_Id, int NoUse)
        {
            // Only OFF_Id reaches the procedure, so any NoUse value returns the same list.
            return this.ExecuteDataSet(
                "k2_its_get_all",
                new object[] { 
                    "OFF_Id", OFF_Id});
        }

        public DataSet GetAllSingle(int OFF_Id, int ITS_Id)
        {
            // Uses a different procedure from GetSingle, although both take the same office and
            // scheme id.
            return this.ExecuteDataSet(
                "k2_its_get_all_single",
                new object[] { 
                    "OFF_Id", OFF_Id, 
                    "ITS_Id", ITS_Id});
        }

        public bool SetActive(int OFF_Id, int ITS_Id, bool ITS_Active)
        {
            // ITS_Active is forwarded as a bool, so one call either activates or deactivates the
            // scheme.
            return this.ExecuteNonQuery(
                "k2_its_set_active",
                new object[] { 
                    "OFF_Id", OFF_Id, 
                    "ITS_Id", ITS_Id,
                    "ITS_Active", ITS_Active});
        }

        public bool SetDefault(int OFF_Id, int ITS_Id)
        {
            // Sends only the scheme to make default; how other schemes are affected is left to the
            // procedure.
            return this.ExecuteNonQuery(
                "k2_its_set_default",
                new object[] { 
                    "OFF_Id", OFF_Id, 
                    "ITS_Id", ITS_Id});
        }

        public bool SetName(int OFF_Id, int ITS_Id, string ITS_Name)
        {
            // The name is forwarded exactly as received, without trimming or other changes.
            return this.ExecuteNonQuery(
                "k2_its_set_name",
                new object[] { 
                    "OFF_Id", OFF_Id, 
                    "ITS_Id", ITS_Id,
                    "ITS_Name", ITS_Name});
        }

        /// <summary>
        /// Saves a scheme
        /// </summary>
        /// <param name="OFF_Id">Office Id</param>
        /// <param name="ITS_Id">InvoiceTemplateScheme.ITS_Id</param>
        /// <param name="ITS_REP_Id"></param>
        /// <param name="ITS_Name">InvoiceTemplateScheme.ITS_Name</param>
        /// <param name="ITS_Descr">InvoiceTemplateScheme.ITS_Descr</param>
        /// <returns></returns>
        public int Save(int OFF_Id, int ITS_Id, int ITS_REP_Id, string ITS_Name, string ITS_Descr)
        {
            // Unlike InvoiceTemplate.Save, ITS_REP_Id is sent as the raw int, so 0 reaches the
            // procedure as 0 rather than passing through NullIfZeroOrEmpty; the returned scalar
            // goes through Util.CheckForNullInteger.
            return Cyritia.Main.Utility.Util.CheckForNullInteger(ExecuteScalar(
                "k2_its_save",
                new object[] 
                { 
                    "OFF_Id", OFF_Id, 
                    "ITS_Id", ITS_Id, 
                    "ITS_REP_Id", ITS_REP_Id, 
                    "ITS_Name", ITS_Name, 
                    "ITS_Descr", ITS_Descr
                }));
        }

        public DataSet GetSingle(int OFF_Id, int ITS_Id)
        {
            // Companion read to GetAllSingle, backed by its own procedure.
            return this.ExecuteDataSet(
                "k2_its_get_single",
                new object[] { 
                    "OFF_Id", OFF_Id, 
                    "ITS_Id", ITS_Id});
        }

        /// <summary>
        /// Gets all reporttemplates used by InvoiceTemplatesschemes
        /// Used as selectionmenu.
        /// </summary>
        /// <param name="OFF_Id">Office Id</param>
        /// <returns></returns>
        public DataSet GetAllReports(int OFF_Id)
        {
            // Takes only the office id, so the report list is the same for every scheme.
            return this.ExecuteDataSet(
                "k2_its_get_all_reports",
                new object[] {"OFF_Id", OFF_Id});
        }
    }
}
