/*
 * Builds a driver or vehicle Summary for a date range from one of four stored procedures: two take
 * an employee id and two take a vehicle id, and each pair has one for working sessions and one for
 * orders. Each public method only picks the procedure and its parameters, then hands the resulting
 * DataSet to Load. Load turns SHIPMENT rows into shipments, attaches ADDSERVICE rows to them, and
 * then passes the same DataSet to OrderDataStructure.LoadDeliveries for the deliveries.
 */
using System.Data;
using Cyritia.Main.Model;
using Cyritia.Main.Model.DriverSummary;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Server.Interfaces.Reports.Queries;
using Cyritia.Main.Server.Orders;
using Util = Cyritia.Main.Utility.Util;

namespace Cyritia.Main.Server.Reports.Queries;

public class DriverSummary(IDatabaseAccess databaseAccess) : IDriverSummary
{
    private readonly IDatabaseAccess _databaseAccess = databaseAccess;

    public IDatabaseAccess DatabaseAccess
    {
        get { return _databaseAccess; }
    }
    
    [MethodAccess(AOB_AccessObject.DriverSummery, ACL_AccessLevel.General)]
    public Summary GetDriverSummaryDataForWorkingSession(int OFF_Id, int EMP_Id, DateTime StartDate, DateTime EndDate, bool IncludeFuelExtra)
    {
        DataSet ds = _databaseAccess.ExecuteDataSet(
            "k2_repq_get_driver_summary_wse",
            "OFF_Id", OFF_Id,
            "EMP_Id", EMP_Id,
            "StartDate", StartDate,
            "EndDate", EndDate,
            "IncludeFuelExtra", IncludeFuelExtra);

        return Load(ds);
    }

    [MethodAccess(AOB_AccessObject.DriverSummery, ACL_AccessLevel.General)]
    public Summary GetDriverSummaryDataForOrders(int OFF_Id, int EMP_Id, DateTime StartDate, DateTime EndDate, bool IncludeFuelExtra)
    {
        // The orders variants pass an ExecuteSettings with a 6000-second timeout, while the
        // working-session variants call the overload without settings.
        DataSet ds = _databaseAccess.ExecuteDataSet(new ExecuteSettings { TimeoutSeconds = 6000 }, 
            "k2_repq_get_driver_summary_orders",
            "OFF_Id", OFF_Id,
            "EMP_Id", EMP_Id,
            "StartDate", StartDate,
            "EndDate", EndDate,
            "IncludeFuelExtra", IncludeFuelExtra);

        return Load(ds);
    }
    
    [MethodAccess(AOB_AccessObject.DriverSummery, ACL_AccessLevel.General)]
    public Summary GetVehicleSummaryDataForWorkingSession(int OFF_Id, int VHC_Id, DateTime StartDate, DateTime EndDate, bool IncludeFuelExtra)
    {
        DataSet ds = _databaseAccess.ExecuteDataSet(
            "k2_repq_get_vehicle_summary_wse",
            "OFF_Id", OFF_Id,
            "VHC_Id", VHC_Id,
            "StartDate", StartDate,
            "EndDate", EndDate,
            "IncludeFuelExtra", IncludeFuelExtra);

        return Load(ds);
    }

    [MethodAccess(AOB_AccessObject.DriverSummery, ACL_AccessLevel.General)]
    public Summary GetVehicleSummaryDataForOrders(int OFF_Id, int VHC_Id, DateTime StartDate, DateTime EndDate, bool IncludeFuelExtra)
    {
        DataSet ds = _databaseAccess.ExecuteDataSet(new ExecuteSettings { TimeoutSeconds = 6000 }, 
            "k2_repq_get_vehicle_summary_orders",
            "OFF_Id", OFF_Id,
            "VHC_Id", VHC_Id,
            "StartDate", StartDate,
            "EndDate", EndDate,
            "IncludeFuelExtra", IncludeFuelExtra);

        return Load(ds);
    }

    /// <summary>
    /// Rows are handled in the order the DataSet returns them, table by table, so a shipment must
    /// come before its add services to receive them.
    /// </summary>
    private static Summary Load(DataSet ds)
    {
        Summary sum = new();
        // Index of loaded shipments keyed by Util.GetKeyFromId on office and shipment id, used
        // only to find the parent shipment of each add service.
        Dictionary<string, Shipment> shishList = new();
        foreach (DataTable dt in ds.Tables)
        {
            // Tables without an Identifier column are skipped here but still reach LoadDeliveries
            // below, which receives the whole DataSet.
            if (!dt.Columns.Contains("Identifier"))
            {
                continue;
            }

            foreach (DataRow dr in dt.Rows)
            {
                switch ((string)dr["Identifier"])
                {
                    case "SHIPMENT":
                        Shipment shi = new Shipment();
                        shi.Load(dr);
                        // If two SHIPMENT rows give the same key, both go into Shipments but the
                        // index keeps only the later one, so add services after it attach to that
                        // one.
                        shishList[Util.GetKeyFromId(shi.OFF_Id, shi.SHI_Id)] = shi;
                        sum.Shipments.Add(shi);
                        break;

                    case "ADDSERVICE":
                        AddService addS = new AddService();
                        addS.Load(dr);
                        Shipment? shish = shishList.GetValueOrDefault(Util.GetKeyFromId(addS.OFF_Id, addS.SHI_Id));
                        // An add service with no matching earlier shipment, or whose shipment has
                        // a null AddServices list, is dropped without error; Identifier values
                        // other than these two are ignored.
                        shish?.AddServices?.Add(addS);
                        break;
                }
            }
        }

        sum.Deliveries = OrderDataStructure.LoadDeliveries(ds);

        return sum;
    }
}
