/*
 * Pairs OFF_Id with an ACD_Address string, null until assigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Mobile
{
  public class MobileGetActiveDeviceFromAddressParameter
  {
    public int OFF_Id { get; set; }
    public string ACD_Address { get; set; }
  }
}
