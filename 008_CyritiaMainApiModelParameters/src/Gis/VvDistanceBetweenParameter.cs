/*
 * Holds OFF_Id plus a city and a zip code string for a from side and a to side.
 */
namespace Cyritia.Main.Api.Model.Parameters.Gis
{
  public class VvDistanceBetweenParameter
  {
    public int OFF_Id { get; set; }
    public string cityFrom { get; set; }
    public string cityTo { get; set; }
    public string zipCodeFrom { get; set; }
    public string zipCodeTo { get; set; }
  }
}
