/*
 * Carries OFF_Id, COU_Id and five ADA address strings; the country appears both as the COU_Id
 * integer and as ADA_Country text.
 */
namespace Cyritia.Main.Api.Model.Parameters.Gis
{
  public class StreetDataGetCoordinateForAddressParameter
  {
    public int OFF_Id { get; set; }
    public int COU_Id { get; set; }
    public string ADA_Street { get; set; }
    public string ADA_StreetNo { get; set; }
    public string ADA_Zipcode { get; set; }
    public string ADA_City { get; set; }
    public string ADA_Country { get; set; }
  }
}
