/*
 * Pairs OFF_Id with ADR_AddrLine1, a string that is null until set.
 */
namespace Cyritia.Main.Api.Model.Parameters.Mobile
{
  public class MobileGetPodNamesForReceiverParameter
  {
    public int OFF_Id { get; set; }
    public string ADR_AddrLine1 { get; set; }
  }
}
