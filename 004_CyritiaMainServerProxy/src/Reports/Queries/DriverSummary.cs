/*
 * Proxies four summary queries. Each copies its arguments into its own parameter object, sends it
 * to the injected caller with a fixed route under the ReportsQueriesDriverSummary prefix, and
 * returns the caller's Summary directly. The four differ on two points: whether the subject is an
 * employee (EMP_Id) or a vehicle (VHC_Id), and whether the route names working sessions or orders.
 * No state is kept beyond the caller reference, and no call depends on another having run first.
 */
using Cyritia.Main.Api.Model.Parameters.Reports.Queries;
using Cyritia.Main.Server.Interfaces.Reports.Queries;
using Cyritia.Main.Model.DriverSummary;

namespace Cyritia.Main.ServerProxy.Reports.Queries;

public class DriverSummary(ICallerBase callerBase) : IDriverSummary
{
    /// <summary>
    /// The only state here, set once from the constructor argument and shared by all four queries.
    /// </summary>
    private readonly ICallerBase _callerBase = callerBase;

    /// <summary>
    /// StartDate, EndDate and IncludeFuelExtra are not checked or adjusted here. They reach the
    /// parameter object exactly as given.
    /// </summary>
    public Summary GetDriverSummaryDataForWorkingSession(int OFF_Id, int EMP_Id, DateTime StartDate, DateTime EndDate, bool IncludeFuelExtra)
    {
        return _callerBase.RestCall<Summary>(
        "/ReportsQueriesDriverSummary/GetDriverSummaryDataForWorkingSession/",
        new DriverSummaryGetDriverSummaryDataForWorkingSessionParameter()
        {
            OFF_Id = OFF_Id,
            EMP_Id = EMP_Id,
            StartDate = StartDate,
            EndDate = EndDate,
            IncludeFuelExtra = IncludeFuelExtra,
        });
    }

    /// <summary>
    /// Takes the same arguments as the working-session variant. Only the route and the parameter
    /// type change, and the two have to match each other for the request to reach the orders query.
    /// </summary>
    public Summary GetDriverSummaryDataForOrders(int OFF_Id, int EMP_Id, DateTime StartDate, DateTime EndDate, bool IncludeFuelExtra)
    {
        return _callerBase.RestCall<Summary>(
        "/ReportsQueriesDriverSummary/GetDriverSummaryDataForOrders/",
        new DriverSummaryGetDriverSummaryDataForOrdersParameter()
        {
            OFF_Id = OFF_Id,
            EMP_Id = EMP_Id,
            StartDate = StartDate,
            EndDate = EndDate,
            IncludeFuelExtra = IncludeFuelExtra,
        });
    }

    /// <summary>
    /// Vehicle counterpart of the employee queries: VHC_Id takes the place of EMP_Id, and the date
    /// range and fuel flag are copied the same way.
    /// </summary>
    public Summary GetVehicleSummaryDataForWorkingSession(int OFF_Id, int VHC_Id, DateTime StartDate, DateTime EndDate, bool IncludeFuelExtra)
    {
        return _callerBase.RestCall<Summary>(
        "/ReportsQueriesDriverSummary/GetVehicleSummaryDataForWorkingSession/",
        new DriverSummaryGetVehicleSummaryDataForWorkingSessionParameter()
        {
            OFF_Id = OFF_Id,
            VHC_Id = VHC_Id,
            StartDate = StartDate,
            EndDate = EndDate,
            IncludeFuelExtra = IncludeFuelExtra,
        });
    }

    /// <summary>
    /// Same shape as the vehicle working-session query, but with the orders route and its own
    /// parameter type.
    /// </summary>
    public Summary GetVehicleSummaryDataForOrders(int OFF_Id, int VHC_Id, DateTime StartDate, DateTime EndDate, bool IncludeFuelExtra)
    {
        return _callerBase.RestCall<Summary>(
        "/ReportsQueriesDriverSummary/GetVehicleSummaryDataForOrders/",
        new DriverSummaryGetVehicleSummaryDataForOrdersParameter()
        {
            OFF_Id = OFF_Id,
            VHC_Id = VHC_Id,
            StartDate = StartDate,
            EndDate = EndDate,
            IncludeFuelExtra = IncludeFuelExtra,
        });
    }
}
