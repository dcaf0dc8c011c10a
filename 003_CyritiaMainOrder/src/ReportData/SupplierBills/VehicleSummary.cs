/*
 * Resource summary that also holds the vehicle it describes.
 */
namespace Cyritia.Main.Order.ReportData.SupplierBills;

public class VehicleSummary : ResourceSummary
{
    public Vehicle Vehicle;
}
