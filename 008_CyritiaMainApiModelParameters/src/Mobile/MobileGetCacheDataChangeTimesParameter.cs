/*
 * Carries only OFF_Id, a settable integer defaulting to 0.
 */
namespace Cyritia.Main.Api.Model.Parameters.Mobile
{
  public class MobileGetCacheDataChangeTimesParameter
  {
    public int OFF_Id { get; set; }
  }
}
