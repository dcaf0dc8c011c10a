/*
 * Describes a price zone within a zone collection, identified by PZO_PZC_Id. LoadAsSearchResult
 * reads the identity, name, collection id, flags and tariff extra zone. Load adds the order and
 * code. The geo-zone and zip-code lists start empty and are not filled by either loader.
 */
using System.Collections.Generic;
using System.Data;

namespace Cyritia.Main.Model;

public class PriceZone : ModelBase
{
    public int                      PZO_Id                  { get; set; }
    public int                      PZO_PZC_Id              { get; set; }
    public int                      PZO_Order               { get; set; }
    public string                   PZO_Code                { get; set; }
    public string                   PZO_Name                { get; set; }
    public bool                     PZO_TariffExtraZone     { get; set; }
    public List<PriceZoneGeoZone>   PriceZoneGeoZones       { get; set; }
    public List<PriceZoneZipCode>   PriceZoneZipCodes       { get; set; }

    public PriceZone()
    {
        PZO_Code            = string.Empty;
        PZO_Name            = string.Empty;
        IsActive            = true;
        PriceZoneGeoZones   = [];
        PriceZoneZipCodes   = [];
    }

    /// <summary>
    /// Every column here is read with a direct cast, so each must be present and non-null.
    /// </summary>
    public void LoadAsSearchResult(DataRow dr)
    {
        OFF_Id    = (int)dr["OFF_Id"];
        PZO_Id    = (int)dr["PZO_Id"];
        PZO_Name   = (string)dr["PZO_Name"];
        PZO_PZC_Id = (int)dr["PZO_PZC_Id"];
        IsDefault  = (bool)dr["PZO_Default"];
        IsActive   = (bool)dr["PZO_Active"];
        PZO_TariffExtraZone = (bool)dr["PZO_TariffExtraZone"];
    }

    /// <summary>
    /// The code was left empty by LoadAsSearchResult, so search results carry no code until Load
    /// runs.
    /// </summary>
    public void Load(DataRow dr)
    {
        LoadAsSearchResult(dr);
        PZO_Order           = (int)dr["PZO_Order"];
        PZO_Code            = (string)dr["PZO_Code"];
    }
}
