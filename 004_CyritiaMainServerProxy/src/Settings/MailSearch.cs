/*
 * Forwards a single mail log search to the "/SettingsMailSearch/Search/" route through the shared
 * caller and returns the MessageProxyLog list it yields.
 */
using Cyritia.Main.Api.Model.Parameters.Settings;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Settings;

namespace Cyritia.Main.ServerProxy.Settings {
    public class MailSearch : IMailSearch {
        private readonly ICallerBase _callerBase;
        public MailSearch(ICallerBase callerBase) {
            _callerBase = callerBase;
        }

        public System.Collections.Generic.List<Model.MessageProxyLog> Search(
            int OFF_Id,
            System.DateTime from,
            System.DateTime to,
            string MPL_Sender,
            string MPL_Receiver,
            string contains,
            bool errorsOnly) {
            // All seven arguments go into MailSearchSearchParameter as given, including the
            // from/to range, the sender and receiver strings, contains and errorsOnly. No range or
            // value checks are made here before the call.
            return _callerBase.RestCall<System.Collections.Generic.List<Model.MessageProxyLog>>(
                "/SettingsMailSearch/Search/",
                new MailSearchSearchParameter {
                    OFF_Id = OFF_Id,
                    from = from,
                    to = to,
                    MPL_Sender = MPL_Sender,
                    MPL_Receiver = MPL_Receiver,
                    contains = contains,
                    errorsOnly = errorsOnly
                });
        }
    }
}
