/*
 * Carries OFF_Id, a keyWord string, four bool switches, shipmentId, orderId, freightBill and
 * packageId, and an int filter; the switches start false.
 */
namespace Cyritia.Main.Api.Model.Parameters.Mobile
{
  public class MobileGetShipmentsToAssignParameter
  {
    public int OFF_Id { get; set; }
    public string keyWord { get; set; }
    public bool shipmentId { get; set; }
    public bool orderId { get; set; }
    public bool freightBill { get; set; }
    public bool packageId { get; set; }
    public int filter { get; set; }
  }
}
