/*
 * Proxies two style sheet lookups. GetStyleSheetByWSS returns a DataSet for an OFF_Id and WSS_Id
 * pair. GetStyleSheet returns an int for an OFF_Id alone. Each method either calls
 * Server.Web.Common.StyleSheet through ServerReference when LocalCall is set, or sends a parameter
 * object with RestCall to /WebCommonStyleSheet/ plus the method name.
 */
using System.Data;
using Cyritia.Main.Utility;
using Cyritia.Main.Server;
using Cyritia.Main.Server.Web.Common;
using Cyritia.Main.ServerProxy.Interfaces.Web.Common;
using Cyritia.Main.Api.Model.Parameters.Web.Common;
using Cyritia.Main.Api.Model.Parameters;
using NodaTime;

namespace Cyritia.Main.ServerProxy.Web.Common
{
    public class StyleSheet : CallerBase, IStyleSheet
    {
        /// <summary>
        /// The cast throws InvalidCastException if UntypedServerReference is not a
        /// Server.Web.Common.StyleSheet.
        /// </summary>
        private Cyritia.Main.Server.Web.Common.StyleSheet ServerReference { get => (Cyritia.Main.Server.Web.Common.StyleSheet)UntypedServerReference; }

        public override DatabaseAccess CreateServerReferenceInstance()
        {
            return new Server.Web.Common.StyleSheet(ConnectionSettings, CyritiaLogger);
        }

        /// <summary>
        /// Returns a DataSet in both branches. The remote branch depends on RestCall deserializing
        /// into DataSet.
        /// </summary>
        public DataSet GetStyleSheetByWSS(int OFF_Id, int WSS_Id)
        {
            if (LocalCall)
            {
                return ServerReference.GetStyleSheetByWSS(OFF_Id, WSS_Id);
            }
            else
            {
                var parameter = new StyleSheetGetStyleSheetByWSSParameter
                {
                    OFF_Id = OFF_Id,
                    WSS_Id = WSS_Id,
                };
                return RestCall<DataSet>("/WebCommonStyleSheet/GetStyleSheetByWSS/", parameter);
            }
        }

        /// <summary>
        /// Returns an int, not a DataSet, and is keyed by OFF_Id alone. The value is the server's,
        /// unchanged.
        /// </summary>
        public int GetStyleSheet(int OFF_Id)
        {
            if (LocalCall)
            {
                return ServerReference.GetStyleSheet(OFF_Id);
            }
            else
            {
                var parameter = new StyleSheetGetStyleSheetParameter
                {
                    OFF_Id = OFF_Id,
                };
                return RestCall<int>("/WebCommonStyleSheet/GetStyleSheet/", parameter);
            }
        }
    }
}
