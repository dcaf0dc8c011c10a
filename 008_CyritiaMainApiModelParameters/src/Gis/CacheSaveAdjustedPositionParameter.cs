/*
 * Carries OFF_Id, GIP_Id, six address strings, a decimal latitude and longitude, and a delete flag
 * that reads false when unset.
 */
namespace Cyritia.Main.Api.Model.Parameters.Gis
{
  public class CacheSaveAdjustedPositionParameter
  {
    public int OFF_Id { get; set; }
    public int GIP_Id { get; set; }
    public string GLO_Street { get; set; }
    public string GLO_StreetNo { get; set; }
    public string GLO_ZipCode { get; set; }
    public string GLO_City { get; set; }
    public string GLO_State { get; set; }
    public string GLO_Country { get; set; }
    /// <summary>
    /// These decimals are not nullable, so an unset latitude or longitude reads 0, the same as an
    /// assigned 0.
    /// </summary>
    public decimal GLO_Latitude { get; set; }
    public decimal GLO_Longitude { get; set; }
    public bool delete { get; set; }
  }
}
