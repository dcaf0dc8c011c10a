/*
 * Pairs OFF_Id with ACD_Guid, held as a string rather than a Guid.
 */
namespace Cyritia.Main.Api.Model.Parameters.Mobile
{
  public class MobileGetActiveDeviceFromGuidParameter
  {
    public int OFF_Id { get; set; }
    public string ACD_Guid { get; set; }
  }
}
