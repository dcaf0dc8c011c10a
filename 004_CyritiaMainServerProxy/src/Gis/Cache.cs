/*
 * Forwards GIS cache requests through an injected ICallerBase: coordinates looked up or saved for
 * a postal address, distances between two coordinate pairs, bulk clears, and adjusted positions.
 * Each method copies its arguments one-to-one into its own parameter object, pairs it with a fixed
 * path under "/GisCache/" that ends in the method's name and a slash, and returns RestCall's
 * result typed as the method's return type. Only the caller is kept as state, so the methods can
 * be called in any order.
 */
using Cyritia.Main.Api.Model.Parameters.Gis;
using Cyritia.Main.Server.Interfaces.Gis;
using System.Data;

namespace Cyritia.Main.ServerProxy.Gis
{
    public class Cache : ICache
    {
        /// <summary>
        /// Set once in the constructor and shared by every method, so one instance always sends
        /// through the same caller.
        /// </summary>
        private readonly ICallerBase _callerBase;

        /// <summary>
        /// Stores the caller as given, with no null check; a null caller only shows up when a
        /// method first uses it.
        /// </summary>
        public Cache(ICallerBase callerBase) => _callerBase = callerBase;

        /// <summary>
        /// The ids and every address part go into the parameter object unchanged; nothing here
        /// trims, validates or normalises the strings.
        /// </summary>
        public DataSet GetCoordinateForAddress(int OFF_Id, int GLO_GIP_Id, string GLO_Street, string GLO_StreetNo, string GLO_ZipCode, string GLO_City, string GLO_State, string GLO_Country) =>
            _callerBase.RestCall<DataSet>("/GisCache/GetCoordinateForAddress/", new CacheGetCoordinateForAddressParameter
            {
                OFF_Id = OFF_Id,
                GLO_GIP_Id = GLO_GIP_Id,
                GLO_Street = GLO_Street,
                GLO_StreetNo = GLO_StreetNo,
                GLO_ZipCode = GLO_ZipCode,
                GLO_City = GLO_City,
                GLO_State = GLO_State,
                GLO_Country = GLO_Country
            }, null);

        /// <summary>
        /// Adds GLO_APA_Id and the latitude/longitude pair to the lookup's fields; the coordinates
        /// stay decimal from argument to parameter object, so the proxy adds no floating-point
        /// rounding.
        /// </summary>
        public DataSet SaveCoordinateForAddress(int OFF_Id, int GLO_GIP_Id, int GLO_APA_Id, string GLO_Street, string GLO_StreetNo, string GLO_ZipCode, string GLO_City, string GLO_State, string GLO_Country, decimal GLO_Latitude, decimal GLO_Longitude) =>
            _callerBase.RestCall<DataSet>("/GisCache/SaveCoordinateForAddress/", new CacheSaveCoordinateForAddressParameter
            {
                OFF_Id = OFF_Id,
                GLO_GIP_Id = GLO_GIP_Id,
                GLO_APA_Id = GLO_APA_Id,
                GLO_Street = GLO_Street,
                GLO_StreetNo = GLO_StreetNo,
                GLO_ZipCode = GLO_ZipCode,
                GLO_City = GLO_City,
                GLO_State = GLO_State,
                GLO_Country = GLO_Country,
                GLO_Latitude = GLO_Latitude,
                GLO_Longitude = GLO_Longitude
            }, null);

        /// <summary>
        /// Scoped only by office and GLO_GIP_Id, with no address filter; the bool is
        /// RestCall&lt;bool&gt;'s result, passed back as is.
        /// </summary>
        public bool ClearCoordinatesForAddresses(int OFF_Id, int GLO_GIP_Id) =>
            _callerBase.RestCall<bool>("/GisCache/ClearCoordinatesForAddresses/", new CacheClearCoordinatesForAddressesParameter
            {
                OFF_Id = OFF_Id,
                GLO_GIP_Id = GLO_GIP_Id
            }, null);

        /// <summary>
        /// GDC_ParamsHashCode is supplied by the caller and passed through; nothing here derives it
        /// from the other arguments.
        /// </summary>
        public DataSet GetDistanceForCoordinatePair(int OFF_Id, int GDC_Id, int GDC_GIP_Id, decimal GDC_LatitudeFrom, decimal GDC_LongitudeFrom, decimal GDC_LatitudeTo, decimal GDC_LongitudeTo, int GDC_ParamsHashCode) =>
            _callerBase.RestCall<DataSet>("/GisCache/GetDistanceForCoordinatePair/", new CacheGetDistanceForCoordinatePairParameter
            {
                OFF_Id = OFF_Id,
                GDC_Id = GDC_Id,
                GDC_GIP_Id = GDC_GIP_Id,
                GDC_LatitudeFrom = GDC_LatitudeFrom,
                GDC_LongitudeFrom = GDC_LongitudeFrom,
                GDC_LatitudeTo = GDC_LatitudeTo,
                GDC_LongitudeTo = GDC_LongitudeTo,
                GDC_ParamsHashCode = GDC_ParamsHashCode
            }, null);

        /// <summary>
        /// GDC_Time is int?, so null can be sent for it, and GDC_EncodedPolyline is a byte array
        /// whose reference is placed in the parameter object. Unlike the matching lookup, which
        /// returns a DataSet, this save returns bool.
        /// </summary>
        public bool SaveDistanceForCoordinatePair(int OFF_Id, int GDC_Id, int GDC_GIP_Id, decimal GDC_LatitudeFrom, decimal GDC_LongitudeFrom, decimal GDC_LatitudeTo, decimal GDC_LongitudeTo, decimal GDC_Distance, decimal GDC_TollDistance, int? GDC_Time, byte[] GDC_EncodedPolyline, int GDC_ParamsHashCode) =>
            _callerBase.RestCall<bool>("/GisCache/SaveDistanceForCoordinatePair/", new CacheSaveDistanceForCoordinatePairParameter
            {
                OFF_Id = OFF_Id,
                GDC_Id = GDC_Id,
                GDC_GIP_Id = GDC_GIP_Id,
                GDC_LatitudeFrom = GDC_LatitudeFrom,
                GDC_LongitudeFrom = GDC_LongitudeFrom,
                GDC_LatitudeTo = GDC_LatitudeTo,
                GDC_LongitudeTo = GDC_LongitudeTo,
                GDC_Distance = GDC_Distance,
                GDC_TollDistance = GDC_TollDistance,
                GDC_Time = GDC_Time,
                GDC_EncodedPolyline = GDC_EncodedPolyline,
                GDC_ParamsHashCode = GDC_ParamsHashCode
            }, null);

        /// <summary>
        /// Counterpart of ClearCoordinatesForAddresses for distance entries, scoped the same way by
        /// office and GDC_GIP_Id.
        /// </summary>
        public bool ClearDistancesForCoordinatePairs(int OFF_Id, int GDC_GIP_Id) =>
            _callerBase.RestCall<bool>("/GisCache/ClearDistancesForCoordinatePairs/", new CacheClearDistancesForCoordinatePairsParameter
            {
                OFF_Id = OFF_Id,
                GDC_GIP_Id = GDC_GIP_Id
            }, null);

        /// <summary>
        /// The id is named GIP_Id here, not GLO_GIP_Id, and the parameter object uses that name
        /// too. The delete flag travels in the same request as the position, so one method serves
        /// both cases, and the int returned is RestCall&lt;int&gt;'s result.
        /// </summary>
        public int SaveAdjustedPosition(int OFF_Id, int GIP_Id, string GLO_Street, string GLO_StreetNo, string GLO_ZipCode, string GLO_City, string GLO_State, string GLO_Country, decimal GLO_Latitude, decimal GLO_Longitude, bool delete) =>
            _callerBase.RestCall<int>("/GisCache/SaveAdjustedPosition/", new CacheSaveAdjustedPositionParameter
            {
                OFF_Id = OFF_Id,
                GIP_Id = GIP_Id,
                GLO_Street = GLO_Street,
                GLO_StreetNo = GLO_StreetNo,
                GLO_ZipCode = GLO_ZipCode,
                GLO_City = GLO_City,
                GLO_State = GLO_State,
                GLO_Country = GLO_Country,
                GLO_Latitude = GLO_Latitude,
                GLO_Longitude = GLO_Longitude,
                delete = delete
            }, null);
    }
}
