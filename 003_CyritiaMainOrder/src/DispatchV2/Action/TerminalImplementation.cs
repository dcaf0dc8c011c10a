/*
 * Records a print request for a hub, delivery and package, then announces it on the notification
 * queue. The request is saved through the terminal data source first, and the object the save
 * returns, not the one built here, is what gets sent, so the message carries whatever the save set
 * on it. An exception from either step is logged and turns into a false result.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Terminal;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.DispatchV2.Action
{
  [ClassAccess(AOB_AccessObject.DispatchShipments)]
  [ClassAccess(AOB_AccessObject.OrderReception)]
  public class TerminalImplementation : Messaging, ITerminalAction
  {
    protected readonly ITerminal _terminalDataSource;
    protected readonly ICyritiaLogger _cyritiaLogger;

    [MethodAccess(ACL_AccessLevel.Write)]
    public bool RegisterPrintRequest(
      int OFF_Id,
      int HUB_Id,
      int TPP_Id,
      int DEL_Id,
      int PAC_Id,
      PRQ_Type printRequestType)
    {
      try
      {
        PrintRequest printRequest = new() {
          OFF_Id = OFF_Id,
          PRQ_HUB_Id = HUB_Id,
          PRQ_TPP_Id = TPP_Id,
          PRQ_DEL_Id = DEL_Id,
          PRQ_PAC_Id = PAC_Id,
          PRQ_Type = (int)printRequestType
        };
        printRequest = _terminalDataSource.SavePrintRequest(printRequest);
        _notificationRequestQueueSender.SendMessage(OFF_Id, Message.Server.Library.MessageType.PrintRequest, (ModelBase)printRequest, null);
        // True only once both the save and the send have returned without throwing.
        return true;
      }
      catch (Exception ex)
      {
        _cyritiaLogger.LogError(ex, "");
        return false;
      }
    }

    public TerminalImplementation(
      INotificationRequestQueueSender notificationRequestQueueSender,
      ITerminal terminalDataSource,
      ICyritiaLogger cyritiaLogger)
      : base(notificationRequestQueueSender)
    {
      _terminalDataSource = terminalDataSource;
      _cyritiaLogger = cyritiaLogger;
    }
  }
}
