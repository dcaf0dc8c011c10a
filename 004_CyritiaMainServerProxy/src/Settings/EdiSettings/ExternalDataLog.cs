/*
 * Sends a filtered request for external data log rows to the injected caller. The only method
 * copies all fourteen of its arguments into an ExternalDataLogGetExternalDataLogRowsParameter. It
 * passes that parameter with a fixed route to RestCall and returns the List of ExternalDataLogRow
 * that RestCall yields, unchanged.
 */
using Cyritia.Main.Api.Model.Parameters.Settings.EdiSettings;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Settings.EdiSettings;
using System.Collections.Generic;

namespace Cyritia.Main.ServerProxy.Settings.EdiSettings
{
    public class ExternalDataLog : IExternalDataLog
    {
        /// <summary>
        /// The constructor sets this caller once, and the single method uses it; the class holds no
        /// other state.
        /// </summary>
        private readonly ICallerBase _callerBase;

        public ExternalDataLog(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

        /// <summary>
        /// Errors, Warnings, Handled and Retries are nullable and are copied as they are, so a null
        /// reaches the parameter object unchanged. Its meaning is left to the receiving side.
        /// </summary>
        public List<ExternalDataLogRow> GetExternalDataLogRows(int OFF_Id, int EDT_Id, int CUS_Id, System.DateTime DateFrom,
                                                                System.DateTime DateTo, bool Import, bool Export,
                                                                bool? Errors, bool? Warnings, bool? Handled, bool? Retries,
                                                                bool OnlyShowLatestExports, string searchMode, string searchKey)
        {
            return _callerBase.RestCall<List<ExternalDataLogRow>>("/SettingsEdiSettingsExternalDataLog/GetExternalDataLogRows/", new ExternalDataLogGetExternalDataLogRowsParameter { OFF_Id = OFF_Id, EDT_Id = EDT_Id, CUS_Id = CUS_Id, DateFrom = DateFrom, DateTo = DateTo, Import = Import, Export = Export, Errors = Errors, Warnings = Warnings, Handled = Handled, Retries = Retries, OnlyShowLatestExports = OnlyShowLatestExports, searchMode = searchMode, searchKey = searchKey });
        }
    }
}
