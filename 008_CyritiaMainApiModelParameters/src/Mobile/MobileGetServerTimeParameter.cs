/*
 * Carries only OFF_Id, a settable int defaulting to 0.
 */
namespace Cyritia.Main.Api.Model.Parameters.Mobile
{
  public class MobileGetServerTimeParameter
  {
    public int OFF_Id { get; set; }
  }
}
