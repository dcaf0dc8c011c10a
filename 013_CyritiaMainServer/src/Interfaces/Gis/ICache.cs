/*
 * Declares a storage contract for geographic results: address-to-coordinate entries and
 * coordinate-pair distance entries, each with get, save and clear operations, plus
 * SaveAdjustedPosition. Every member takes OFF_Id first, and both clear methods are scoped by a
 * GIP_Id value.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Interfaces.Gis
{
    public interface ICache
    {
        System.Data.DataSet GetCoordinateForAddress(int OFF_Id, int GLO_GIP_Id, string GLO_Street, string GLO_StreetNo, string GLO_ZipCode, string GLO_City, string GLO_State, string GLO_Country);
        System.Data.DataSet SaveCoordinateForAddress(int OFF_Id, int GLO_GIP_Id, int GLO_APA_Id, string GLO_Street, string GLO_StreetNo, string GLO_ZipCode, string GLO_City, string GLO_State, string GLO_Country, decimal GLO_Latitude, decimal GLO_Longitude);
        bool ClearCoordinatesForAddresses(int OFF_Id, int GLO_GIP_Id);
        /// <summary>
        /// Takes the same coordinate pair and GDC_ParamsHashCode arguments that
        /// SaveDistanceForCoordinatePair accepts, so a read passes the values used when saving.
        /// </summary>
        System.Data.DataSet GetDistanceForCoordinatePair(int OFF_Id, int GDC_Id, int GDC_GIP_Id,
             decimal GDC_LatitudeFrom, decimal GDC_LongitudeFrom,
             decimal GDC_LatitudeTo, decimal GDC_LongitudeTo,
             int GDC_ParamsHashCode);
        /// <summary>
        /// GDC_Time is nullable, so an entry can be saved without a time value, and the polyline is
        /// passed as raw bytes.
        /// </summary>
        bool SaveDistanceForCoordinatePair(int OFF_Id, int GDC_Id, int GDC_GIP_Id,
             decimal GDC_LatitudeFrom, decimal GDC_LongitudeFrom,
             decimal GDC_LatitudeTo, decimal GDC_LongitudeTo,
             decimal GDC_Distance, decimal GDC_TollDistance, int? GDC_Time, byte[] GDC_EncodedPolyline,
             int GDC_ParamsHashCode);
        bool ClearDistancesForCoordinatePairs(int OFF_Id, int GDC_GIP_Id);
        /// <summary>
        /// The delete flag puts removal in the same call as saving, and an int is returned.
        /// </summary>
        int SaveAdjustedPosition(int OFF_Id, int GIP_Id, string GLO_Street, string GLO_StreetNo, string GLO_ZipCode, string GLO_City, string GLO_State, string GLO_Country, decimal GLO_Latitude, decimal GLO_Longitude, bool delete);
    }
}
