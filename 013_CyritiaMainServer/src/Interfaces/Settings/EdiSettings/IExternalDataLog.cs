/*
 * Queries external data log rows for one transfer and customer over a date range.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Interfaces.Settings.EdiSettings
{
    public interface IExternalDataLog
    {
        /// <summary>
        /// The four nullable flags accept null; OnlyShowLatestExports defaults to false and both
        /// search strings default to empty.
        /// </summary>
        List<ExternalDataLogRow> GetExternalDataLogRows(int OFF_Id, int EDT_Id, int CUS_Id,
            DateTime DateFrom, DateTime DateTo, bool Import, bool Export,
            bool? Errors, bool? Warnings, bool? Handled, bool? Retries,
            bool OnlyShowLatestExports = false, string searchMode = "", string searchKey = "");
    }
}
