/*
 * Pairs OFF_Id with two ZID zip code strings, one From and one To.
 */
namespace Cyritia.Main.Api.Model.Parameters.Gis
{
  public class ItellaDistanceBetweenParameter
  {
    public int OFF_Id { get; set; }
    public string ZID_ZipCodeFrom { get; set; }
    public string ZID_ZipCodeTo { get; set; }
  }
}
