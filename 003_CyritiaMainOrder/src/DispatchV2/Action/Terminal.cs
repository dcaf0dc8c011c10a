/*
 * Records a print request for a hub through the terminal source, then sends the stored request as
 * a PrintRequest message for the office. Failures are logged and reported as false.
 */
using Cyritia.Main.Message.Server.Library;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.ServerProxy;
using Cyritia.Main.ServerProxy.Interfaces.Terminal;
using Cyritia.Main.Utility;
using System;
using MessageType = Cyritia.Main.Message.Server.Library.MessageType;

namespace Cyritia.Main.Order.DispatchV2.Action
{
    public class Terminal : Messaging
    {
        protected static ITerminal _terminalDataSource = ServerProxyFactory.CreateTerminalTerminalObject();

        public static bool RegisterPrintRequest(int OFF_Id, int HUB_Id, int TPP_Id, int DEL_Id, int PAC_Id, PRQ_Type printRequestType)
        {
            try
            {
                PrintRequest printRequest = new PrintRequest()
                {
                    OFF_Id = OFF_Id,
                    PRQ_HUB_Id = HUB_Id,
                    PRQ_TPP_Id = TPP_Id,
                    PRQ_DEL_Id = DEL_Id,
                    PRQ_PAC_Id = PAC_Id,
                    PRQ_Type = (int)printRequestType,
                };
                // The saved object replaces the local one, so the message carries what the source
                // returned. If saving throws, no message is sent, and an exception from either
                // step is logged and gives false.
                printRequest = _terminalDataSource.SavePrintRequest(printRequest);
                SendMessage(OFF_Id, MessageType.PrintRequest, printRequest);
                return true;
            }
            catch (Exception e)
            {
                Util.LogError(e);
                return false;
            }
        }
    }
}
