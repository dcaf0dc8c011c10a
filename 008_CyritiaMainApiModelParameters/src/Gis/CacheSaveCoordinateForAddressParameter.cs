/*
 * Carries OFF_Id, GLO_GIP_Id, GLO_APA_Id, six address strings and a latitude and longitude typed
 * as Decimal, which is the same type as decimal.
 */
using System;

namespace Cyritia.Main.Api.Model.Parameters.Gis
{
  public class CacheSaveCoordinateForAddressParameter
  {
    public int OFF_Id { get; set; }
    public int GLO_GIP_Id { get; set; }
    public int GLO_APA_Id { get; set; }
    public string GLO_Street { get; set; }
    public string GLO_StreetNo { get; set; }
    public string GLO_ZipCode { get; set; }
    public string GLO_City { get; set; }
    public string GLO_State { get; set; }
    public string GLO_Country { get; set; }
    /// <summary>
    /// Being non-nullable, both coordinates read 0 when left unassigned.
    /// </summary>
    public Decimal GLO_Latitude { get; set; }
    public Decimal GLO_Longitude { get; set; }
  }
}
