/*
 * Requests subcontractor SCO_Id's shipments in the OFF_Id scope between DateFrom and DateTo.
 */
namespace Cyritia.Main.Api.Model.Parameters.Web.Subcontractor;

public class ShipmentGetShipmentsParameter
{
    public int OFF_Id { get; set; }
    public int SCO_Id { get; set; }
    public DateTime DateFrom { get; set; }
    public DateTime DateTo { get; set; }
    public bool IncludeFuelExtra { get; set; }
}
