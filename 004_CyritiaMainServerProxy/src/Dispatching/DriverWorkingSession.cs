/*
 * Each method maps its arguments onto a parameter object and passes it to the injected caller's
 * RestCall with a route under DispatchingDriverWorkingSession. Lookups return models or ints,
 * SaveWorkingSessionBreaks discards its NoResult reply, and the add and update calls return the
 * int that RestCall yields.
 */
using Cyritia.Main.Api.Model.Parameters.Dispatching;
using Cyritia.Main.Model;

namespace Cyritia.Main.ServerProxy.Dispatching;

public class DriverWorkingSession : Server.Interfaces.Dispatching.IDriverWorkingSession
{
    private readonly ICallerBase _callerBase;

    public DriverWorkingSession(ICallerBase callerBase)
    {
        _callerBase = callerBase;
    }

    public EmployeeAndKilometer GetLastUsedEmployeeAndOdometer(int OFF_Id, int VHC_Id)
    {
        var para = new DriverWorkingSessionGetLastUsedEmployeeAndOdometerParameter { OFF_Id = OFF_Id, VHC_Id = VHC_Id };
        return _callerBase.RestCall<EmployeeAndKilometer>("/DispatchingDriverWorkingSession/GetLastUsedEmployeeAndOdometer/", para);
    }

    /// <summary>
    /// Returns the int from RestCall as is, with no check or mapping added here.
    /// </summary>
    public int GetLastUsedVehicle(int OFF_Id, int EMP_Id)
    {
        var para = new DriverWorkingSessionGetLastUsedVehicleParameter { OFF_Id = OFF_Id, EMP_Id = EMP_Id };
        return _callerBase.RestCall<int>("/DispatchingDriverWorkingSession/GetLastUsedVehicle/", para);
    }

    /// <summary>
    /// Returns Model.WorkingSession, which is distinct from the Model.Dispatch.WorkingSession
    /// returned by DispatchV2.GetSingleWorkingSession.
    /// </summary>
    public Model.WorkingSession GetWorkingSession2(int OFF_Id, int WSE_Id)
    {
        var para = new DriverWorkingSessionGetWorkingSession2Parameter { OFF_Id = OFF_Id, WSE_Id = WSE_Id };
        return _callerBase.RestCall<Model.WorkingSession>("/DispatchingDriverWorkingSession/GetWorkingSession2/", para);
    }

    /// <summary>
    /// The reply is typed NoResult and dropped. With no try/catch here, any exception RestCall
    /// throws still reaches the caller.
    /// </summary>
    public void SaveWorkingSessionBreaks(List<WorkingSessionBreak> workingSessionBreaks)
    {
        var para = new DriverWorkingSessionSaveWorkingSessionBreaksParameter { workingSessionBreaks = workingSessionBreaks };
        _callerBase.RestCall<Cyritia.Main.Api.Model.Models.NoResult>("/DispatchingDriverWorkingSession/SaveWorkingSessionBreaks/", para);
    }

    /// <summary>
    /// Every argument is copied by name into the parameter object, including the nullable end time,
    /// lunch times, kilometer readings, cost and comment, and nulls go out as null.
    /// </summary>
    public int AddWorkingSession2(int OFF_Id, int WSE_VHC_Id, int WSE_WOT_Id, int WSE_EMP_OFF_Id, int WSE_EMP_Id, int WSE_USR_Id, DateTime WSE_StartTime, DateTime? WSE_EndTime, DateTime? WSE_StartLunch, DateTime? WSE_EndLunch, int? WSE_KilometerStop, int? WSE_KilometerStart, decimal? WSE_Cost, string? WSE_Comment)
    {
        var para = new DriverWorkingSessionAddWorkingSession2Parameter { OFF_Id = OFF_Id, WSE_VHC_Id = WSE_VHC_Id, WSE_WOT_Id = WSE_WOT_Id, WSE_EMP_OFF_Id = WSE_EMP_OFF_Id, WSE_EMP_Id = WSE_EMP_Id, WSE_USR_Id = WSE_USR_Id, WSE_StartTime = WSE_StartTime, WSE_EndTime = WSE_EndTime, WSE_StartLunch = WSE_StartLunch, WSE_EndLunch = WSE_EndLunch, WSE_KilometerStop = WSE_KilometerStop, WSE_KilometerStart = WSE_KilometerStart, WSE_Cost = WSE_Cost, WSE_Comment = WSE_Comment };
        return _callerBase.RestCall<int>("/DispatchingDriverWorkingSession/AddWorkingSession2/", para);
    }

    /// <summary>
    /// The parameter order differs from AddWorkingSession2: here WSE_KilometerStart comes before
    /// WSE_KilometerStop, and the employee and user ids are absent. Both readings are int?, so a
    /// positional caller that swaps them compiles without error.
    /// </summary>
    public int UpdateWorkingSession2(int OFF_Id, int WSE_Id, int WSE_VHC_Id, int WSE_WOT_Id, DateTime WSE_StartTime, DateTime? WSE_EndTime, DateTime? WSE_StartLunch, DateTime? WSE_EndLunch, int? WSE_KilometerStart, int? WSE_KilometerStop, decimal? WSE_Cost, string? WSE_Comment)
    {
        var para = new DriverWorkingSessionUpdateWorkingSession2Parameter { OFF_Id = OFF_Id, WSE_Id = WSE_Id, WSE_VHC_Id = WSE_VHC_Id, WSE_WOT_Id = WSE_WOT_Id, WSE_StartTime = WSE_StartTime, WSE_EndTime = WSE_EndTime, WSE_StartLunch = WSE_StartLunch, WSE_EndLunch = WSE_EndLunch, WSE_KilometerStart = WSE_KilometerStart, WSE_KilometerStop = WSE_KilometerStop, WSE_Cost = WSE_Cost, WSE_Comment = WSE_Comment };
        return _callerBase.RestCall<int>("/DispatchingDriverWorkingSession/UpdateWorkingSession2/", para);
    }
}
