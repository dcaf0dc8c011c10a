/*
 * Relays editor and ordering calls for external data transport definitions, keyed by OFF_Id and
 * ETP_Id, through the injected caller's RestCall. It matches ExternalDataTransfer member for
 * member, except that it has no SaveExampleFile, and every route begins
 * /SettingsEdiSettingsExternalDataTransport/. Each method builds a new parameter object per call,
 * so no request data is kept between calls. The caller set in the constructor is the only state.
 */
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Api.Model.Parameters.Settings.EdiSettings;
using Cyritia.Main.Server.Interfaces.Settings.EdiSettings;
using System.Collections.Generic;

namespace Cyritia.Main.ServerProxy.Settings.EdiSettings
{
    public class ExternalDataTransport : Model.IEditorDataAccess, IExternalDataTransport
    {
        /// <summary>
        /// This caller is assigned once in the constructor, and every method below goes through it.
        /// </summary>
        private readonly ICallerBase _callerBase;

        public ExternalDataTransport(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

        public Model.ExternalDataTransport GetNew(int OFF_Id)
        {
            return _callerBase.RestCall<Model.ExternalDataTransport>("/SettingsEdiSettingsExternalDataTransport/GetNew/", new ExternalDataTransportGetNewParameter { OFF_Id = OFF_Id });
        }

        /// <summary>
        /// ETP_Active is the desired state, so the same method both enables and disables. The
        /// returned bool is RestCall's result, untouched.
        /// </summary>
        public bool SetActive(int OFF_Id, int ETP_Id, bool ETP_Active)
        {
            return _callerBase.RestCall<bool>("/SettingsEdiSettingsExternalDataTransport/SetActive/", new ExternalDataTransportSetActiveParameter { OFF_Id = OFF_Id, ETP_Id = ETP_Id, ETP_Active = ETP_Active });
        }

        /// <summary>
        /// CheckDelete and Delete take the same argument pair, and Delete does not call
        /// CheckDelete. The caller must pass the same ETP_Id to both and act on the check's result.
        /// </summary>
        public bool CheckDelete(int OFF_Id, int ETP_Id)
        {
            return _callerBase.RestCall<bool>("/SettingsEdiSettingsExternalDataTransport/CheckDelete/", new ExternalDataTransportCheckDeleteParameter { OFF_Id = OFF_Id, ETP_Id = ETP_Id });
        }

        public bool Delete(int OFF_Id, int ETP_Id)
        {
            return _callerBase.RestCall<bool>("/SettingsEdiSettingsExternalDataTransport/Delete/", new ExternalDataTransportDeleteParameter { OFF_Id = OFF_Id, ETP_Id = ETP_Id });
        }

        public bool ChangeOrder(int OFF_Id, int ETP_Id, bool Up)
        {
            return _callerBase.RestCall<bool>("/SettingsEdiSettingsExternalDataTransport/ChangeOrder/", new ExternalDataTransportChangeOrderParameter { OFF_Id = OFF_Id, ETP_Id = ETP_Id, Up = Up });
        }

        /// <summary>
        /// falling picks the direction. No ETP_Id is sent, so the call applies to the whole set
        /// identified by OFF_Id.
        /// </summary>
        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            return _callerBase.RestCall<bool>("/SettingsEdiSettingsExternalDataTransport/ChangeOrderAlpha/", new ExternalDataTransportChangeOrderAlphaParameter { OFF_Id = OFF_Id, falling = falling });
        }

        /// <summary>
        /// activeOnly is passed through as given, and the list is returned exactly as RestCall
        /// yields it.
        /// </summary>
        public List<Model.ExternalDataTransport> Search(int OFF_Id, bool activeOnly)
        {
            return _callerBase.RestCall<List<Model.ExternalDataTransport>>("/SettingsEdiSettingsExternalDataTransport/Search/", new ExternalDataTransportSearchParameter { OFF_Id = OFF_Id, activeOnly = activeOnly });
        }

        public Model.ExternalDataTransport GetSingle(int OFF_Id, int ETP_Id)
        {
            return _callerBase.RestCall<Model.ExternalDataTransport>("/SettingsEdiSettingsExternalDataTransport/GetSingle/", new ExternalDataTransportGetSingleParameter { OFF_Id = OFF_Id, ETP_Id = ETP_Id });
        }

        /// <summary>
        /// Only the model is packed into the parameter, with no separate OFF_Id or ETP_Id. RestCall
        /// is given NoResult, and its value is dropped.
        /// </summary>
        public void Save(Model.ExternalDataTransport mod)
        {
            _callerBase.RestCall<NoResult>("/SettingsEdiSettingsExternalDataTransport/Save/", new ExternalDataTransportSaveParameter { mod = mod });
        }
    }
}
