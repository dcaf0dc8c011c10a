/*
 * Holds OFF_Id, GDC_Id, GDC_GIP_Id, decimal latitude and longitude for a From and a To point, and
 * GDC_ParamsHashCode; none is nullable, so unset ones read 0.
 */
namespace Cyritia.Main.Api.Model.Parameters.Gis
{
  public class CacheGetDistanceForCoordinatePairParameter
  {
    public int OFF_Id { get; set; }
    public int GDC_Id { get; set; }
    public int GDC_GIP_Id { get; set; }
    public decimal GDC_LatitudeFrom { get; set; }
    public decimal GDC_LongitudeFrom { get; set; }
    public decimal GDC_LatitudeTo { get; set; }
    public decimal GDC_LongitudeTo { get; set; }
    public int GDC_ParamsHashCode { get; set; }
  }
}
