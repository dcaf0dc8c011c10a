/*
 * Pairs OFF_Id with a COU_Name string, null until set.
 */
namespace Cyritia.Main.Api.Model.Parameters.Gis
{
  public class StreetDataGetCountryIdParameter
  {
    public int OFF_Id { get; set; }
    public string COU_Name { get; set; }
  }
}
