/*
 * Fetches driver summary rows for an OFF_Id, MRT_Id and date range, either per working session or
 * per order, mapped directly into SummaryRow models. It also reads one bool flag for a PAS_Id.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Model.DriverSummary;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Orders.DriverSummaries;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Orders.DriverSummaries;

public class DriverSummary : IDriverSummary, IDatabaseAccesssProperty
{
    private readonly IDatabaseAccess _databaseAccess;

    public IDatabaseAccess DatabaseAccess => _databaseAccess;

    public DriverSummary(IDatabaseAccess databaseAccess)
    {
        _databaseAccess = databaseAccess;
    }

    /// <summary>
    /// The MRT_Id enum is cast to int, because the routine receives its numeric value.
    /// </summary>
    [MethodAccess(AOB_AccessObject.DatabaseObject_270, ACL_AccessLevel.ReadOnly)]
    public List<SummaryRow> GetSummaryForWorkingSession(int OFF_Id, MRT_MasterResourceType MRT_Id,
        DateTime StartDate, DateTime EndDate, bool IncludeFuelExtra) =>
        _databaseAccess.ExecuteModels<SummaryRow>("k2_dsu_get_summary_for_working_session",
            "OFF_Id", OFF_Id, "MRT_Id", (int)MRT_Id, "StartDate", StartDate,
            "EndDate", EndDate, "IncludeFuelExtra", IncludeFuelExtra);

    /// <summary>
    /// The arguments match those of GetSummaryForWorkingSession, but this call sets a 120-second
    /// timeout instead of the default settings.
    /// </summary>
    [MethodAccess(AOB_AccessObject.DatabaseObject_270, ACL_AccessLevel.ReadOnly)]
    public List<SummaryRow> GetSummaryForOrders(int OFF_Id, MRT_MasterResourceType MRT_Id,
        DateTime StartDate, DateTime EndDate, bool IncludeFuelExtra) =>
        _databaseAccess.ExecuteModels<SummaryRow>(new ExecuteSettings { TimeoutSeconds = 120 },
            "k2_dsu_get_summary_for_orders",
            "OFF_Id", OFF_Id, "MRT_Id", (int)MRT_Id, "StartDate", StartDate,
            "EndDate", EndDate, "IncludeFuelExtra", IncludeFuelExtra);

    /// <summary>
    /// The scalar result is converted with Util.CheckForNullBool.
    /// </summary>
    [MethodAccess(AOB_AccessObject.System_401, ACL_AccessLevel.ReadOnly)]
    public bool GetAddServiceNoResourcePrice(int OFF_Id, int PAS_Id) =>
        Util.CheckForNullBool(_databaseAccess.ExecuteScalar("k2_dsu_get_add_service_no_resource_price",
            "OFF_Id", OFF_Id, "PAS_Id", PAS_Id));
}
