/*
 * Holds OFF_Id and GDC_GIP_Id, two settable integers that start at 0.
 */
namespace Cyritia.Main.Api.Model.Parameters.Gis
{
  public class CacheClearDistancesForCoordinatePairsParameter
  {
    public int OFF_Id { get; set; }
    public int GDC_GIP_Id { get; set; }
  }
}
