using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Dispatching;

/// <summary>
/// Parameter for DriverWorkingSessionGetLastUsedEmployeeAndOdometer.
/// </summary>
public class DriverWorkingSessionGetLastUsedEmployeeAndOdometerParameter
{
    /// <summary>
    /// Office id.
    /// </summary>
    public int OFF_Id { get; set; }

    /// <summary>
    /// Vehicle id.
    /// </summary>
    public int VHC_Id { get; set; }
}

/// <summary>
/// Parameter for DriverWorkingSessionGetLastUsedVehicle.
/// </summary>
public class DriverWorkingSessionGetLastUsedVehicleParameter
{
    /// <summary>
    /// Office id.
    /// </summary>
    public int OFF_Id { get; set; }

    /// <summary>
    /// Employee id.
    /// </summary>
    public int EMP_Id { get; set; }
}

/// <summary>
/// Parameter for DriverWorkingSessionGetWorkingSession2.
/// </summary>
public class DriverWorkingSessionGetWorkingSession2Parameter
{
    /// <summary>
    /// Office id.
    /// </summary>
    public int OFF_Id { get; set; }

    /// <summary>
    /// Working session id.
    /// </summary>
    public int WSE_Id { get; set; }
}

/// <summary>
/// Parameter for DriverWorkingSessionSaveWorkingSessionBreaks.
/// </summary>
public class DriverWorkingSessionSaveWorkingSessionBreaksParameter
{
    /// <summary>
    /// List of working session breaks.
    /// </summary>
    public List<WorkingSessionBreak> workingSessionBreaks { get; set; }
}

/// <summary>
/// Parameter for DriverWorkingSessionAddWorkingSession2.
/// </summary>
public class DriverWorkingSessionAddWorkingSession2Parameter
{
    /// <summary>
    /// Office id.
    /// </summary>
    public int OFF_Id { get; set; }

    /// <summary>
    /// Vehicle id for working session.
    /// </summary>
    public int WSE_VHC_Id { get; set; }

    /// <summary>
    /// Work taket id for working session.
    /// </summary>
    public int WSE_WOT_Id { get; set; }

    /// <summary>
    /// Employee office id for working session.
    /// </summary>
    public int WSE_EMP_OFF_Id { get; set; }

    /// <summary>
    /// Employee id for working session.
    /// </summary>
    public int WSE_EMP_Id { get; set; }

    /// <summary>
    /// User id for working session.
    /// </summary>
    public int WSE_USR_Id { get; set; }

    /// <summary>
    /// Start time for working session.
    /// </summary>
    public DateTime WSE_StartTime { get; set; }

    /// <summary>
    /// End time for working session.
    /// </summary>
    public DateTime? WSE_EndTime { get; set; }

    /// <summary>
    /// Start time of lunch for working session.
    /// </summary>
    public DateTime? WSE_StartLunch { get; set; }

    /// <summary>
    /// End time of lunch for working session.
    /// </summary>
    public DateTime? WSE_EndLunch { get; set; }

    /// <summary>
    /// Kilometer stop for working session.
    /// </summary>
    public int? WSE_KilometerStop { get; set; }

    /// <summary>
    /// Kilometer start for working session.
    /// </summary>
    public int? WSE_KilometerStart { get; set; }

    /// <summary>
    /// Cost for working session.
    /// </summary>
    public decimal? WSE_Cost { get; set; }

    /// <summary>
    /// Comment for working session.
    /// </summary>
    public string WSE_Comment { get; set; }
}

/// <summary>
/// Parameter for DriverWorkingSessionUpdateWorkingSession2.
/// </summary>
public class DriverWorkingSessionUpdateWorkingSession2Parameter
{
    /// <summary>
    /// Office id.
    /// </summary>
    public int OFF_Id { get; set; }

    /// <summary>
    /// Working session id.
    /// </summary>
    public int WSE_Id { get; set; }

    /// <summary>
    /// Vehicle id for working session.
    /// </summary>
    public int WSE_VHC_Id { get; set; }

    /// <summary>
    /// Work taket id for working session.
    /// </summary>
    public int WSE_WOT_Id { get; set; }

    /// <summary>
    /// Start time for working session.
    /// </summary>
    public DateTime WSE_StartTime { get; set; }

    /// <summary>
    /// End time for working session.
    /// </summary>
    public DateTime? WSE_EndTime { get; set; }

    /// <summary>
    /// Start time of lunch for working session.
    /// </summary>
    public DateTime? WSE_StartLunch { get; set; }

    /// <summary>
    /// End time of lunch for working session.
    /// </summary>
    public DateTime? WSE_EndLunch { get; set; }

    /// <summary>
    /// Kilometer start for working session.
    /// </summary>
    public int? WSE_KilometerStart { get; set; }

    /// <summary>
    /// Kilometer stop for working session.
    /// </summary>
    public int? WSE_KilometerStop { get; set; }

    /// <summary>
    /// Cost for working session.
    /// </summary>
    public decimal? WSE_Cost { get; set; }

    /// <summary>
    /// Comment for working session.
    /// </summary>
    public string WSE_Comment { get; set; }
}
