using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Interfaces.Dispatching;

/// <summary>
/// Driver working sessions: they are read when a driver logs in and saved when the driver logs out.
/// </summary>
public interface IDriverWorkingSession
{
    /// <summary>
    /// Used by Driver when logging in.
    /// Returns the last used driver for the office.
    /// </summary>
    /// <param name="OFF_Id"></param>
    /// <param name="VHC_Id"></param>
    /// <returns>driver and odometer of the latest used working session</returns>
    EmployeeAndKilometer GetLastUsedEmployeeAndOdometer(int OFF_Id, int VHC_Id);

    /// <summary>
    /// Used by Driver when logging in.
    /// Returns last used vehicle for the driver.
    /// </summary>
    /// <param name="OFF_Id"></param>
    /// <param name="EMP_Id"></param>
    /// <returns>vehicle id of the latest used working session</returns>
    int GetLastUsedVehicle(int OFF_Id, int EMP_Id);

    /// <summary>
    /// Retrieves a working session
    /// </summary>
    /// <param name="OFF_Id">Office id Driver</param>
    /// <param name="WSE_Id"></param>
    /// <returns></returns>
    WorkingSession GetWorkingSession2(int OFF_Id, int WSE_Id);

    /// <summary>
    /// Saves working session breaks used by drivers
    /// </summary>
    /// <param name="workingSessionBreaks"></param>
    void SaveWorkingSessionBreaks(List<WorkingSessionBreak> workingSessionBreaks);


    /// <summary>
    /// Used by Driver when logging out
    /// </summary>
    /// <param name="OFF_Id"></param>
    /// <param name="WSE_VHC_Id"></param>
    /// <param name="WSE_WOT_Id"></param>
    /// <param name="WSE_EMP_OFF_Id"></param>
    /// <param name="WSE_EMP_Id"></param>
    /// <param name="WSE_USR_Id"></param>
    /// <param name="WSE_StartTime"></param>
    /// <param name="WSE_EndTime"></param>
    /// <param name="WSE_StartLunch"></param>
    /// <param name="WSE_EndLunch"></param>
    /// <param name="WSE_KilometerStop"></param>
    /// <param name="WSE_KilometerStart"></param>
    /// <param name="WSE_Cost"></param>
    /// <param name="WSE_Comment"></param>
    /// <returns></returns>
    int AddWorkingSession2(int OFF_Id, int WSE_VHC_Id, int WSE_WOT_Id, int WSE_EMP_OFF_Id, int WSE_EMP_Id, int WSE_USR_Id, DateTime WSE_StartTime, DateTime? WSE_EndTime, DateTime? WSE_StartLunch, DateTime? WSE_EndLunch, int? WSE_KilometerStop, int? WSE_KilometerStart, decimal? WSE_Cost, string WSE_Comment);

    /// <summary>
    /// Used by Driver when logging out
    /// </summary>
    /// <param name="OFF_Id"></param>
    /// <param name="WSE_Id"></param>
    /// <param name="WSE_VHC_Id"></param>
    /// <param name="WSE_WOT_Id"></param>
    /// <param name="WSE_StartTime"></param>
    /// <param name="WSE_EndTime"></param>
    /// <param name="WSE_StartLunch"></param>
    /// <param name="WSE_EndLunch"></param>
    /// <param name="WSE_KilometerStart"></param>
    /// <param name="WSE_KilometerStop"></param>
    /// <param name="WSE_Cost"></param>
    /// <param name="WSE_Comment"></param>
    /// <returns></returns>
    int UpdateWorkingSession2(int OFF_Id, int WSE_Id, int WSE_VHC_Id, int WSE_WOT_Id, DateTime WSE_StartTime, DateTime? WSE_EndTime, DateTime? WSE_StartLunch, DateTime? WSE_EndLunch, int? WSE_KilometerStart, int? WSE_KilometerStop, decimal? WSE_Cost, string WSE_Comment);
}
