/*
 * Passes driver summary queries and a price-flag lookup to the injected ICallerBase. Each method
 * wraps its arguments in its own parameter object and returns RestCall's typed result as is.
 * Routes follow the namespace-plus-class pattern, so Orders.DriverSummaries and DriverSummary give
 * "/OrdersDriverSummariesDriverSummary/".
 */
using Cyritia.Main.Api.Model.Parameters.Orders.DriverSummaries;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Orders.DriverSummaries;

namespace Cyritia.Main.ServerProxy.Orders.DriverSummaries;

public class DriverSummary : IDriverSummary
{
    /// <summary>
    /// Assigned in the constructor and kept for the object's lifetime; nothing else is stored
    /// between calls.
    /// </summary>
    private readonly ICallerBase _callerBase;
    public DriverSummary(ICallerBase callerBase)
    {
        _callerBase = callerBase;
    }
    /// <summary>
    /// Has the same signature as GetSummaryForOrders; only the route and the parameter type differ,
    /// so both send the same date range, MRT_Id and IncludeFuelExtra flag.
    /// </summary>
    public System.Collections.Generic.List<Cyritia.Main.Model.DriverSummary.SummaryRow> GetSummaryForWorkingSession(int OFF_Id, MRT_MasterResourceType MRT_Id, System.DateTime StartDate, System.DateTime EndDate, bool IncludeFuelExtra)
    {
        return _callerBase.RestCall<System.Collections.Generic.List<Cyritia.Main.Model.DriverSummary.SummaryRow>>("/OrdersDriverSummariesDriverSummary/GetSummaryForWorkingSession/", new DriverSummaryGetSummaryForWorkingSessionParameter(){OFF_Id = OFF_Id, MRT_Id = MRT_Id, StartDate = StartDate, EndDate = EndDate, IncludeFuelExtra = IncludeFuelExtra}, null);
    }
    public System.Collections.Generic.List<Cyritia.Main.Model.DriverSummary.SummaryRow> GetSummaryForOrders(int OFF_Id, MRT_MasterResourceType MRT_Id, System.DateTime StartDate, System.DateTime EndDate, bool IncludeFuelExtra)
    {
        return _callerBase.RestCall<System.Collections.Generic.List<Cyritia.Main.Model.DriverSummary.SummaryRow>>("/OrdersDriverSummariesDriverSummary/GetSummaryForOrders/", new DriverSummaryGetSummaryForOrdersParameter(){OFF_Id = OFF_Id, MRT_Id = MRT_Id, StartDate = StartDate, EndDate = EndDate, IncludeFuelExtra = IncludeFuelExtra}, null);
    }
    public bool GetAddServiceNoResourcePrice(int OFF_Id, int PAS_Id)
    {
        return _callerBase.RestCall<bool>("/OrdersDriverSummariesDriverSummary/GetAddServiceNoResourcePrice/", new DriverSummaryGetAddServiceNoResourcePriceParameter(){OFF_Id = OFF_Id, PAS_Id = PAS_Id}, null);
    }
}
