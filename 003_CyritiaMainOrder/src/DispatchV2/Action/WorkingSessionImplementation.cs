/*
 * Drives a working session through logon, breaks, lunch, flags and logoff. Each action calls the
 * working session data source and passes the result to UpdateResult from the Messaging base,
 * always with true as the second argument, and most methods return its bool. Reads such as
 * GetEmployee return the data source's DataSet directly, without that step. Update rereads a
 * single session through the plural working sessions source, optionally creating a driver message.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Dispatching;
using System.Data;
using Cyritia.Main.Model.Tables;

namespace Cyritia.Main.Order.DispatchV2.Action
{
  [ClassAccess(AOB_AccessObject.DispatchShipments)]
  [ClassAccess(AOB_AccessObject.OrderReception)]
  public class WorkingSessionImplementation : Messaging, IWorkingSessionAction
  {
    protected readonly IWorkingSessions _workingSessionsDataSource;
    protected readonly IWorkingSession _workingSessionDataSource;

    public bool LogonExisting(int OFF_Id, int WSE_Id, int USR_Id) => UpdateResult(_workingSessionDataSource.LogonExisting(OFF_Id, WSE_Id, USR_Id), true);

    /// <summary>
    /// Returns the id of the first session in the returned container, or 0 when the container is
    /// null; the value UpdateResult returns is ignored here.
    /// </summary>
    public int Logon(int OFF_Id, int EMP_Id, int VHC_Id, int USR_Id)
    {
      var dataContainer = _workingSessionDataSource.LogonSimple(OFF_Id, EMP_Id, VHC_Id, USR_Id);
      UpdateResult(dataContainer, true);
      return dataContainer?.WorkingSessions[0].WSE_Id ?? 0;
    }

    /// <summary>
    /// Unlike the short overload, this one takes a start time, work type and odometer readings, and
    /// it reports the UpdateResult flag instead of a session id.
    /// </summary>
    public bool Logon(
      int OFF_Id,
      int VHC_Id,
      int WOT_Id,
      int EMP_Id,
      DateTime WSE_StartTime,
      int WSE_KilometerStart,
      int WSE_KilometerStop,
      int USR_Id)
    {
      bool flag = UpdateResult(_workingSessionDataSource.Logon(OFF_Id, VHC_Id, WOT_Id, EMP_Id, WSE_StartTime, WSE_KilometerStart, WSE_KilometerStop, USR_Id), true);
      return flag;
    }

    /// <summary>
    /// Wraps the time in a nullable for LogoffWithTime; the overload below sends no time at all.
    /// </summary>
    public bool Logoff(int OFF_Id, int WSE_Id, DateTime Time) => UpdateResult(_workingSessionDataSource.LogoffWithTime(OFF_Id, WSE_Id, new DateTime?(Time)), true);

    public bool Logoff(int OFF_Id, int WSE_Id) => UpdateResult(_workingSessionDataSource.Logoff(OFF_Id, WSE_Id), true);

    /// <summary>
    /// Break chooses between starting and ending the break, and both go to the timed variants; the
    /// overload below uses the untimed calls.
    /// </summary>
    public bool SetBreak(int OFF_Id, int WSE_Id, bool Break, DateTime Time) => Break ? UpdateResult(_workingSessionDataSource.StartBreakWithTime(OFF_Id, WSE_Id, Time), true) : UpdateResult(_workingSessionDataSource.EndBreakWithTime(OFF_Id, WSE_Id, Time), true);

    public bool SetBreak(int OFF_Id, int WSE_Id, bool Break) => Break ? UpdateResult(_workingSessionDataSource.StartBreak(OFF_Id, WSE_Id), true) : UpdateResult(_workingSessionDataSource.EndBreak(OFF_Id, WSE_Id), true);

    /// <summary>
    /// Follows the same pattern as SetBreak: true starts the lunch and false ends it.
    /// </summary>
    public bool SetLunch(int OFF_Id, int WSE_Id, bool Lunch, DateTime Time) => Lunch ? UpdateResult(_workingSessionDataSource.StartLunchWithTime(OFF_Id, WSE_Id, Time), true) : UpdateResult(_workingSessionDataSource.EndLunchWithTime(OFF_Id, WSE_Id, Time), true);

    public bool SetLunch(int OFF_Id, int WSE_Id, bool Lunch) => Lunch ? UpdateResult(_workingSessionDataSource.StartLunch(OFF_Id, WSE_Id), true) : UpdateResult(_workingSessionDataSource.EndLunch(OFF_Id, WSE_Id), true);

    public bool SetAlarm(int OFF_Id, int WSE_Id, bool SWR_Alarm) => UpdateResult(_workingSessionDataSource.SetAlarm(OFF_Id, WSE_Id, SWR_Alarm), true);

    public bool SetAvoidMoreWork(int OFF_Id, int WSE_Id, bool SWR_AvoidMoreWork) => UpdateResult(_workingSessionDataSource.SetAvoidMoreWork(OFF_Id, WSE_Id, SWR_AvoidMoreWork), true);

    public bool SetManualRouting(int OFF_Id, int WSE_Id, bool SWR_ManualRouting) => UpdateResult(_workingSessionDataSource.SetManualRouting(OFF_Id, WSE_Id, SWR_ManualRouting), true);

    public bool SetPhoneNumber(int OFF_Id, int WSE_Id, string WSE_PhoneNumber) => UpdateResult(_workingSessionDataSource.SetPhoneNumber(OFF_Id, WSE_Id, WSE_PhoneNumber), true);

    public DataSet GetEmployee(int OFF_Id, int WSE_Id) => _workingSessionDataSource.GetEmployee(OFF_Id, WSE_Id);

    /// <summary>
    /// createDriverMessage chooses between GetSingleAndCreateDriverMessage and GetSingle on the
    /// plural source, and either result goes through UpdateResult.
    /// </summary>
    public bool Update(int OFF_Id, int WSE_Id, bool createDriverMessage) => createDriverMessage ? UpdateResult(_workingSessionsDataSource.GetSingleAndCreateDriverMessage(OFF_Id, WSE_Id), true) : UpdateResult(_workingSessionsDataSource.GetSingle(OFF_Id, WSE_Id), true);

    public WorkingSessionImplementation(
      INotificationRequestQueueSender notificationRequestQueueSender,
      IWorkingSession workingSessionDataSource,
      IWorkingSessions workingSessionsDataSource)
      : base(notificationRequestQueueSender)
    {
      _workingSessionDataSource = workingSessionDataSource;
      _workingSessionsDataSource = workingSessionsDataSource;
    }
  }
}
