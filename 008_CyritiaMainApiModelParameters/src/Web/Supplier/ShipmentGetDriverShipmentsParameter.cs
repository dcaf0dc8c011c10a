/*
 * Requests shipments of driver EMP_Id under supplier SUP_Id in the OFF_Id scope between DateFrom
 * and DateTo.
 */
namespace Cyritia.Main.Api.Model.Parameters.Web.Supplier;

public class ShipmentGetDriverShipmentsParameter
{
    public int OFF_Id { get; set; }
    public int SUP_Id { get; set; }
    public int EMP_Id { get; set; }
    public DateTime DateFrom { get; set; }
    public DateTime DateTo { get; set; }
    public bool IncludeFuelExtra { get; set; }
}
