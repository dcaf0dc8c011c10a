/*
 * Declares a cache of coordinates per address and of distances per coordinate pair, each keyed
 * under a GIP_Id inside an OFF_Id. Each Get call has a matching Save call over the same key
 * fields. Each cache also has a Clear call that takes only OFF_Id and the GIP_Id.
 */
using System.Data;
using Cyritia.Main.Model;

namespace Cyritia.Main.ServerProxy.Interfaces.Gis
{
    public interface ICache
    {
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();
        DataSet GetCoordinateForAddress(int OFF_Id, int GLO_GIP_Id, string GLO_Street, string GLO_StreetNo, string GLO_ZipCode, string GLO_City, string GLO_State, string GLO_Country);
        /// <summary>
        /// On top of the address fields used by GetCoordinateForAddress, this adds GLO_APA_Id plus
        /// latitude and longitude. It returns a DataSet, not an id.
        /// </summary>
        DataSet SaveCoordinateForAddress(int OFF_Id, int GLO_GIP_Id, int GLO_APA_Id, string GLO_Street, string GLO_StreetNo, string GLO_ZipCode, string GLO_City, string GLO_State, string GLO_Country, decimal GLO_Latitude, decimal GLO_Longitude);
        bool ClearCoordinatesForAddresses(int OFF_Id, int GLO_GIP_Id);
        DataSet GetDistanceForCoordinatePair(int OFF_Id, int GDC_Id, int GDC_GIP_Id, decimal GDC_LatitudeFrom, decimal GDC_LongitudeFrom, decimal GDC_LatitudeTo, decimal GDC_LongitudeTo);
        /// <summary>
        /// Beyond the lookup key, it adds GDC_Distance, GDC_TollDistance and a nullable GDC_Time.
        /// </summary>
        DataSet SaveDistanceForCoordinatePair(int OFF_Id, int GDC_Id, int GDC_GIP_Id, decimal GDC_LatitudeFrom, decimal GDC_LongitudeFrom, decimal GDC_LatitudeTo, decimal GDC_LongitudeTo, decimal GDC_Distance, decimal GDC_TollDistance, int? GDC_Time);
        bool ClearDistancesForCoordinatePairs(int OFF_Id, int GDC_GIP_Id);
        /// <summary>
        /// Takes GIP_Id rather than GLO_GIP_Id and carries a delete flag alongside the position
        /// fields.
        /// </summary>
        int SaveAdjustedPosition(int OFF_Id, int GIP_Id, string GLO_Street, string GLO_StreetNo, string GLO_ZipCode, string GLO_City, string GLO_State, string GLO_Country, decimal GLO_Latitude, decimal GLO_Longitude, bool delete);
    }
}
