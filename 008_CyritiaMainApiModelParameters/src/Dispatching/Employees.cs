namespace Cyritia.Main.Api.Model.Parameters.Dispatching;

/// <summary>
/// Parameter for EmployeesSetStayTime.
/// </summary>
public class EmployeesSetStayTimeParameter
{
    /// <summary>
    /// Office id.
    /// </summary>
    public int OFF_Id { get; set; }

    /// <summary>
    /// Employee id.
    /// </summary>
    public int EMP_Id { get; set; }

    /// <summary>
    /// Stay time.
    /// </summary>
    public int EMP_StayTime { get; set; }
}

/// <summary>
/// Parameter for EmployeesClearPosition.
/// </summary>
public class EmployeesClearPositionParameter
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
/// Parameter for EmployeesSetManualEmptyTime.
/// </summary>
public class EmployeesSetManualEmptyTimeParameter
{
    /// <summary>
    /// Office id.
    /// </summary>
    public int OFF_Id { get; set; }

    /// <summary>
    /// Employee id.
    /// </summary>
    public int EMP_Id { get; set; }

    /// <summary>
    /// Empty time.
    /// </summary>
    public DateTime emptyTime { get; set; }
}
