using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Economy.Invoices.Exports
{
    /// <summary>
    /// Get export settings for the invoice book.
    /// </summary>
    public class InvoiceExportSetting(IConnectionSettings connectionSettings, ICyritiaLogger cyritiaLogger) : DatabaseAccess(connectionSettings, cyritiaLogger)
    {
        /// <summary>
        /// Gets all export settings
        /// </summary>
        /// <param name="OFF_Id">Office Id</param>
        /// <param name="ShowInactive">Show in active export settings</param>
        /// <returns>
        /// Columns "Id","Name"
        /// </returns>
        public DataSet GetAll(int OFF_Id, bool ShowInactive)
        {
            // ShowInactive is passed to the procedure, and the procedure alone decides which
            // inactive settings are included.
            return this.ExecuteDataSet(
                "k2_ics_get_all",
                new object[] { 
                    "OFF_Id", OFF_Id, 
                    "ShowInactive", ShowInactive });
        }

        /// <summary>
        /// Gets a single export setting
        /// </summary>
        /// <param name="OFF_Id">Office Id</param>
        /// <param name="ICS_Id">Id of the export setting</param>
        /// <returns>Columns "Id","Name"</returns>
        public DataSet GetAllSingle(int OFF_Id, int ICS_Id)
        {
            // Looks up one setting by ICS_Id within the office. According to the summary it
            // returns the same columns as GetAll.
            return this.ExecuteDataSet(
                "k2_ics_get_all_single",
                new object[] { 
                    "OFF_Id", OFF_Id, 
                    "ICS_Id", ICS_Id});
        }
    }
}
