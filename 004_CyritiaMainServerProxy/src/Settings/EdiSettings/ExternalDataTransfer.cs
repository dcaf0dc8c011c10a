/*
 * Gives client code access to external data transfer definitions by relaying every call through
 * the injected caller. It satisfies both Model.IEditorDataAccess and IExternalDataTransfer with
 * the same members. Each method wraps its arguments in its own parameter type and calls RestCall
 * with the route /SettingsEdiSettingsExternalDataTransfer/<method>/. Reads return models or lists,
 * edits return bool, and the two save methods request NoResult and discard it. CheckDelete and
 * Delete are separate calls, so a caller that wants the check must make it first.
 */
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Api.Model.Parameters.Settings.EdiSettings;
using Cyritia.Main.Server.Interfaces.Settings.EdiSettings;
using System.Collections.Generic;

namespace Cyritia.Main.ServerProxy.Settings.EdiSettings
{
    public class ExternalDataTransfer : Model.IEditorDataAccess, IExternalDataTransfer
    {
        private readonly ICallerBase _callerBase;

        public ExternalDataTransfer(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

        /// <summary>
        /// Only OFF_Id is sent, so the result is whatever RestCall yields for that OFF_Id alone. To
        /// read an existing definition, use GetSingle with its EDT_Id.
        /// </summary>
        public Model.ExternalDataTransfer GetNew(int OFF_Id)
        {
            return _callerBase.RestCall<Model.ExternalDataTransfer>("/SettingsEdiSettingsExternalDataTransfer/GetNew/", new ExternalDataTransferGetNewParameter { OFF_Id = OFF_Id });
        }

        /// <summary>
        /// EDT_Active carries the requested state rather than a toggle, so repeating a call with
        /// the same value sends the same request again.
        /// </summary>
        public bool SetActive(int OFF_Id, int EDT_Id, bool EDT_Active)
        {
            return _callerBase.RestCall<bool>("/SettingsEdiSettingsExternalDataTransfer/SetActive/", new ExternalDataTransferSetActiveParameter { OFF_Id = OFF_Id, EDT_Id = EDT_Id, EDT_Active = EDT_Active });
        }

        public bool CheckDelete(int OFF_Id, int EDT_Id)
        {
            return _callerBase.RestCall<bool>("/SettingsEdiSettingsExternalDataTransfer/CheckDelete/", new ExternalDataTransferCheckDeleteParameter { OFF_Id = OFF_Id, EDT_Id = EDT_Id });
        }

        public bool Delete(int OFF_Id, int EDT_Id)
        {
            return _callerBase.RestCall<bool>("/SettingsEdiSettingsExternalDataTransfer/Delete/", new ExternalDataTransferDeleteParameter { OFF_Id = OFF_Id, EDT_Id = EDT_Id });
        }

        /// <summary>
        /// Up selects between the two directions. ChangeOrderAlpha below sends no EDT_Id at all,
        /// only OFF_Id and falling, so it acts on the set for that OFF_Id rather than one entry.
        /// </summary>
        public bool ChangeOrder(int OFF_Id, int EDT_Id, bool Up)
        {
            return _callerBase.RestCall<bool>("/SettingsEdiSettingsExternalDataTransfer/ChangeOrder/", new ExternalDataTransferChangeOrderParameter { OFF_Id = OFF_Id, EDT_Id = EDT_Id, Up = Up });
        }

        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            return _callerBase.RestCall<bool>("/SettingsEdiSettingsExternalDataTransfer/ChangeOrderAlpha/", new ExternalDataTransferChangeOrderAlphaParameter { OFF_Id = OFF_Id, falling = falling });
        }

        /// <summary>
        /// activeOnly is forwarded as given, and the list is returned without further sorting or
        /// filtering here.
        /// </summary>
        public List<Model.ExternalDataTransfer> Search(int OFF_Id, bool activeOnly)
        {
            return _callerBase.RestCall<List<Model.ExternalDataTransfer>>("/SettingsEdiSettingsExternalDataTransfer/Search/", new ExternalDataTransferSearchParameter { OFF_Id = OFF_Id, activeOnly = activeOnly });
        }

        public Model.ExternalDataTransfer GetSingle(int OFF_Id, int EDT_Id)
        {
            return _callerBase.RestCall<Model.ExternalDataTransfer>("/SettingsEdiSettingsExternalDataTransfer/GetSingle/", new ExternalDataTransferGetSingleParameter { OFF_Id = OFF_Id, EDT_Id = EDT_Id });
        }

        /// <summary>
        /// The NoResult value from RestCall is discarded, so Save gives the caller no success flag,
        /// unlike SetActive or Delete.
        /// </summary>
        public void Save(Model.ExternalDataTransfer mod)
        {
            _callerBase.RestCall<NoResult>("/SettingsEdiSettingsExternalDataTransfer/Save/", new ExternalDataTransferSaveParameter { mod = mod });
        }

        /// <summary>
        /// Sends the whole model, the same as Save, but to the SaveExampleFile route. No OFF_Id is
        /// sent beside it.
        /// </summary>
        public void SaveExampleFile(Model.ExternalDataTransfer mod)
        {
            _callerBase.RestCall<NoResult>("/SettingsEdiSettingsExternalDataTransfer/SaveExampleFile/", new ExternalDataTransferSaveExampleFileParameter { mod = mod });
        }
    }
}
