/*
 * Forwards status-check operations on sync actions, pollers and external data log entries to the
 * injected caller. Every method builds its own parameter object from its arguments. It passes that
 * object to RestCall with a route of the form /SettingsEdiSettingsExternalDataStatusCheck/<method
 * name>/ and returns the typed result. The two readers return lists, and the five actions return a
 * bool. The caller is the only shared state, so the methods can be called in any order.
 */
using Cyritia.Main.Api.Model.Parameters.Settings.EdiSettings;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Settings.EdiSettings;
using System.Collections.Generic;

namespace Cyritia.Main.ServerProxy.Settings.EdiSettings
{
    public class ExternalDataStatusCheck : IExternalDataStatusCheck
    {
        private readonly ICallerBase _callerBase;

        public ExternalDataStatusCheck(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

        /// <summary>
        /// searchMode and searchKey are passed through untouched. No filtering happens here, so the
        /// list contents are exactly what RestCall returns.
        /// </summary>
        public List<ExternalDataStatusCheckSyncAction> GetSyncActions(int OFF_Id, string searchMode, string searchKey)
        {
            return _callerBase.RestCall<List<ExternalDataStatusCheckSyncAction>>("/SettingsEdiSettingsExternalDataStatusCheck/GetSyncActions/", new ExternalDataStatusCheckGetSyncActionsParameter { OFF_Id = OFF_Id, searchMode = searchMode, searchKey = searchKey });
        }

        public List<ExternalDataStatusCheckPoller> GetPollers(int OFF_Id)
        {
            return _callerBase.RestCall<List<ExternalDataStatusCheckPoller>>("/SettingsEdiSettingsExternalDataStatusCheck/GetPollers/", new ExternalDataStatusCheckGetPollersParameter { OFF_Id = OFF_Id });
        }

        /// <summary>
        /// Both SYA_Id and EDL_Id go into the parameter. The bool is RestCall's result, with no
        /// check or translation on this side.
        /// </summary>
        public bool ResendSyncAction(int OFF_Id, int SYA_Id, int EDL_Id)
        {
            return _callerBase.RestCall<bool>("/SettingsEdiSettingsExternalDataStatusCheck/ResendSyncAction/", new ExternalDataStatusCheckResendSyncActionParameter { OFF_Id = OFF_Id, SYA_Id = SYA_Id, EDL_Id = EDL_Id });
        }

        /// <summary>
        /// BatchCount is not range-checked, so zero or negative values reach the callee as given.
        /// </summary>
        public bool ResendBatchSyncActions(int OFF_Id, int EDT_Id, int BatchCount)
        {
            return _callerBase.RestCall<bool>("/SettingsEdiSettingsExternalDataStatusCheck/ResendBatchSyncActions/", new ExternalDataStatusCheckResendBatchSyncActionsParameter { OFF_Id = OFF_Id, EDT_Id = EDT_Id, BatchCount = BatchCount });
        }

        /// <summary>
        /// AllOrders and USR_Id are copied alongside EDL_Id. This proxy does not check whether the
        /// log entry exists before the call.
        /// </summary>
        public bool ReimportExternalDataLog(int OFF_Id, int EDL_Id, int USR_Id, bool AllOrders)
        {
            return _callerBase.RestCall<bool>("/SettingsEdiSettingsExternalDataStatusCheck/ReimportExternalDataLog/", new ExternalDataStatusCheckReimportExternalDataLogParameter { OFF_Id = OFF_Id, EDL_Id = EDL_Id, USR_Id = USR_Id, AllOrders = AllOrders });
        }

        /// <summary>
        /// messageType travels as a string next to USR_Id, and a null or empty string is not
        /// rejected here.
        /// </summary>
        public bool CancelSyncAction(int OFF_Id, int SYA_Id, int USR_Id, string messageType)
        {
            return _callerBase.RestCall<bool>("/SettingsEdiSettingsExternalDataStatusCheck/CancelSyncAction/", new ExternalDataStatusCheckCancelSyncActionParameter { OFF_Id = OFF_Id, SYA_Id = SYA_Id, USR_Id = USR_Id, messageType = messageType });
        }

        public bool RemoveSyncActionDelay(int OFF_Id, int SYA_Id)
        {
            return _callerBase.RestCall<bool>("/SettingsEdiSettingsExternalDataStatusCheck/RemoveSyncActionDelay/", new ExternalDataStatusCheckRemoveSyncActionDelayParameter { OFF_Id = OFF_Id, SYA_Id = SYA_Id });
        }
    }
}
