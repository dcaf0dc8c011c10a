/*
 * Holds GDC fields for one coordinate pair: ids, From and To positions, two distances, an optional
 * GDC_Time, a byte array and GDC_ParamsHashCode.
 */
using System;

namespace Cyritia.Main.Api.Model.Parameters.Gis
{
  public class CacheSaveDistanceForCoordinatePairParameter
  {
    public int OFF_Id { get; set; }
    public int GDC_Id { get; set; }
    public int GDC_GIP_Id { get; set; }
    public Decimal GDC_LatitudeFrom { get; set; }
    public Decimal GDC_LongitudeFrom { get; set; }
    public Decimal GDC_LatitudeTo { get; set; }
    public Decimal GDC_LongitudeTo { get; set; }
    public Decimal GDC_Distance { get; set; }
    public Decimal GDC_TollDistance { get; set; }
    /// <summary>
    /// Nullable, so an absent time stays null rather than reading 0.
    /// </summary>
    public int? GDC_Time { get; set; }
    /// <summary>
    /// A byte array is a reference type, so it reads null when unset.
    /// </summary>
    public byte[] GDC_EncodedPolyline { get; set; }
    public int GDC_ParamsHashCode { get; set; }
  }
}
