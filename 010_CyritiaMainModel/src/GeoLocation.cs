/*
 * Maps a geocoded address row onto an object. Load is identical to LoadAsSearchResult, and
 * SortOrder is not read from the row, so it stays 0 until it is assigned.
 */
using System;
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model;

public class GeoLocation : ModelBase
{
    public int GLO_Id { get; set; }
    public Tables.APA_AddressPositionAccuracy GLO_APA_Id { get; set; }
    public string GLO_Street { get; set; }
    public string GLO_StreetNo { get; set; }
    public string GLO_ZipCode { get; set; }
    public string GLO_City { get; set; }
    public string GLO_State { get; set; }
    public string GLO_Country { get; set; }
    public decimal GLO_Latitude { get; set; }
    public decimal GLO_Longitude { get; set; }
    public DateTime GLO_Created { get; set; }

    public int SortOrder { get; set; }
    public GeoLocation()
    {
        GLO_Street = string.Empty;
        GLO_StreetNo = string.Empty;
        GLO_ZipCode = string.Empty;
        GLO_City = string.Empty;
        GLO_State = string.Empty;
        GLO_Country = string.Empty;
    }
    public void LoadAsSearchResult(DataRow dr)
    {
        OFF_Id = (int)dr["OFF_Id"];
        GLO_Id = (int)dr["GLO_Id"];
        // The column is unboxed as int and then converted to the enum. A smallint or tinyint
        // column would throw, and an int that matches no enum member is kept as it is.
        GLO_APA_Id = (Tables.APA_AddressPositionAccuracy)(int)dr["GLO_APA_Id"];
        GLO_Street = (string)dr["GLO_Street"];
        GLO_StreetNo = (string)dr["GLO_StreetNo"];
        GLO_ZipCode = (string)dr["GLO_ZipCode"];
        GLO_City = (string)dr["GLO_City"];
        GLO_State = (string)dr["GLO_State"];
        GLO_Country = (string)dr["GLO_Country"];
        GLO_Latitude = (decimal)dr["GLO_Latitude"];
        GLO_Longitude = (decimal)dr["GLO_Longitude"];
        // Cast directly, so the column must be non-null and of a date-time type.
        GLO_Created = (DateTime)dr["GLO_Created"];
    }
    public void Load(DataRow dr)
    {
        LoadAsSearchResult(dr);
    }
}
