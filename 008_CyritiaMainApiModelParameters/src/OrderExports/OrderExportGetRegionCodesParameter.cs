/*
 * Carries only OFF_Id, a settable integer left at 0 if unassigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.OrderExports
{
  public class OrderExportGetRegionCodesParameter
  {
    public int OFF_Id { get; set; }
  }
}
