/*
 * Holds the filter for one vehicle's summary: office and vehicle ids, a date span, and a switch
 * for including fuel extra.
 */
namespace Cyritia.Main.Api.Model.Parameters.Web.Vehicle;

public class ShipmentGetVehicleSummaryParameter
{
    public int OFF_Id { get; set; }
    public int VHC_Id { get; set; }
    public DateTime DateFrom { get; set; }
    public DateTime DateTo { get; set; }
    public bool IncludeFuelExtra { get; set; }
}
