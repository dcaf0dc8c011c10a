/*
 * Wraps the stored procedures behind a GIS cache of address coordinates, coordinate-pair distances
 * and adjusted positions. Each method makes exactly one call through the injected IDatabaseAccess,
 * passing the procedure name and then alternating parameter names and values. It returns the
 * DataSet, bool or converted scalar as received. The class holds no other state, so nothing orders
 * the calls. The address methods and the distance methods each come as a get, save and clear set,
 * scoped by OFF_Id and a GIP id.
 */
using Cyritia.Main.Server.Interfaces.Gis;
using System.Data;
using Cyritia.Main.Utility;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;

namespace Cyritia.Main.Server.Gis
{
    public class Cache : ICache, IDatabaseAccesssProperty
    {
        #region constructor

        /// <summary>
        /// Set once by the constructor and exposed unchanged through DatabaseAccess; every method
        /// routes its single database call through this instance.
        /// </summary>
        private readonly IDatabaseAccess _databaseAccess;

        public IDatabaseAccess DatabaseAccess => _databaseAccess;

        public Cache(IDatabaseAccess databaseAccess)
        {
            _databaseAccess = databaseAccess;
        }        

        #endregion

        /// <summary>
        /// Each text part of the address passes through Util.CheckForNullString, while the two ids
        /// go in as given. The DataSet comes back with no check for an empty result.
        /// </summary>
        [MethodAccess(AOB_AccessObject.AdjustedPositions, ACL_AccessLevel.Read)]
        public DataSet GetCoordinateForAddress(int OFF_Id, int GLO_GIP_Id, string GLO_Street, 
            string GLO_StreetNo, string GLO_ZipCode, string GLO_City, string GLO_State, string GLO_Country)
        {
            return _databaseAccess.ExecuteDataSet("k2_gis_get_coordinate_for_address",
                "OFF_Id", OFF_Id, "GLO_GIP_Id", GLO_GIP_Id, "GLO_Street", Util.CheckForNullString(GLO_Street),
                "GLO_StreetNo",Util.CheckForNullString(GLO_StreetNo),"GLO_ZipCode",Util.CheckForNullString(GLO_ZipCode),
                "GLO_City",Util.CheckForNullString(GLO_City),"GLO_State",Util.CheckForNullString(GLO_State), 
                "GLO_Country",Util.CheckForNullString(GLO_Country));
        }

        /// <summary>
        /// Sends the same address fields as GetCoordinateForAddress, wrapped the same way, plus
        /// GLO_APA_Id and the latitude and longitude to store.
        /// </summary>
        [MethodAccess(AOB_AccessObject.AdjustedPositions, ACL_AccessLevel.Read)]
        public DataSet SaveCoordinateForAddress(int OFF_Id, int GLO_GIP_Id, int GLO_APA_Id, string GLO_Street,
            string GLO_StreetNo, string GLO_ZipCode, string GLO_City, string GLO_State, string GLO_Country,
            decimal GLO_Latitude, decimal GLO_Longitude)
        {
            return _databaseAccess.ExecuteDataSet("k2_gis_save_coordinate_for_address", 
                "OFF_Id", OFF_Id, "GLO_GIP_Id", GLO_GIP_Id, "GLO_APA_Id", GLO_APA_Id,
                "GLO_Street", Util.CheckForNullString(GLO_Street), "GLO_StreetNo", Util.CheckForNullString(GLO_StreetNo),
                "GLO_ZipCode", Util.CheckForNullString(GLO_ZipCode),"GLO_City", Util.CheckForNullString(GLO_City),
                "GLO_State", Util.CheckForNullString(GLO_State),"GLO_Country", Util.CheckForNullString(GLO_Country), 
                "GLO_Latitude", GLO_Latitude,"GLO_Longitude", GLO_Longitude);
        }

        /// <summary>
        /// Only the office and GIP ids reach the procedure; the bool is whatever ExecuteNonQuery
        /// reports.
        /// </summary>
        [MethodAccess(AOB_AccessObject.AdjustedPositions, ACL_AccessLevel.Read)]
        public bool ClearCoordinatesForAddresses(int OFF_Id, int GLO_GIP_Id)
        {
            return _databaseAccess.ExecuteNonQuery("k2_gis_clear_coordinates_for_addresses",
                "OFF_Id", OFF_Id, "GLO_GIP_Id", GLO_GIP_Id);
        }

        /// <summary>
        /// Sends the From and To coordinates as four separate decimals together with
        /// GDC_ParamsHashCode, the same key set that SaveDistanceForCoordinatePair sends ahead of
        /// its result values.
        /// </summary>
        [MethodAccess(AOB_AccessObject.AdjustedPositions, ACL_AccessLevel.Read)]
        public DataSet GetDistanceForCoordinatePair(int OFF_Id, int GDC_Id, int GDC_GIP_Id, decimal GDC_LatitudeFrom, 
            decimal GDC_LongitudeFrom, decimal GDC_LatitudeTo, decimal GDC_LongitudeTo, int GDC_ParamsHashCode)
        {
            return _databaseAccess.ExecuteDataSet("k2_gis_get_distance_for_coordinatepair", 
                "OFF_Id", OFF_Id, "GDC_Id", GDC_Id, "GDC_GIP_Id", GDC_GIP_Id,"GDC_LatitudeFrom", GDC_LatitudeFrom, 
                "GDC_LongitudeFrom", GDC_LongitudeFrom, "GDC_LatitudeTo", GDC_LatitudeTo, "GDC_LongitudeTo", GDC_LongitudeTo,
                "GDC_ParamsHashCode", GDC_ParamsHashCode);
        }

        /// <summary>
        /// GDC_Time is nullable. The polyline bytes go under a name carrying a '=varbinary' suffix,
        /// the same name form Mobile uses for its binary and table-typed parameters.
        /// </summary>
        [MethodAccess(AOB_AccessObject.AdjustedPositions, ACL_AccessLevel.Read)]
        public bool SaveDistanceForCoordinatePair(int OFF_Id, int GDC_Id, int GDC_GIP_Id, decimal GDC_LatitudeFrom,
            decimal GDC_LongitudeFrom, decimal GDC_LatitudeTo, decimal GDC_LongitudeTo, decimal GDC_Distance, 
            decimal GDC_TollDistance, int? GDC_Time, byte[] GDC_EncodedPolyline, int GDC_ParamsHashCode)
        {
            return _databaseAccess.ExecuteNonQuery("k2_gis_save_distance_for_coordinatepair",
                "OFF_Id", OFF_Id, "GDC_Id", GDC_Id, "GDC_GIP_Id", GDC_GIP_Id,"GDC_LatitudeFrom", GDC_LatitudeFrom,
                "GDC_LongitudeFrom", GDC_LongitudeFrom, "GDC_LatitudeTo", GDC_LatitudeTo, "GDC_LongitudeTo", GDC_LongitudeTo, 
                "GDC_Distance", GDC_Distance, "GDC_TollDistance", GDC_TollDistance,"GDC_Time", GDC_Time, 
                "GDC_EncodedPolyline=varbinary", GDC_EncodedPolyline, "GDC_ParamsHashCode", GDC_ParamsHashCode);
        }

        [MethodAccess(AOB_AccessObject.AdjustedPositions, ACL_AccessLevel.Read)]
        public bool ClearDistancesForCoordinatePairs(int OFF_Id, int GDC_GIP_Id)
        {
            return _databaseAccess.ExecuteNonQuery("k2_gis_clear_distances_for_coordinatepairs",
                "OFF_Id", OFF_Id, "GDC_GIP_Id", GDC_GIP_Id);
        }

        /// <summary>
        /// Unlike the coordinate methods, the address strings are passed as received without
        /// Util.CheckForNullString, and the delete flag travels in the same call;
        /// Util.CheckForNullInteger converts the scalar into the returned int.
        /// </summary>
        [MethodAccess(AOB_AccessObject.Positions, ACL_AccessLevel.ReadWrite)]
        public int SaveAdjustedPosition(int OFF_Id, int GIP_Id, string GLO_Street, string GLO_StreetNo, 
            string GLO_ZipCode, string GLO_City, string GLO_State, string GLO_Country, decimal GLO_Latitude, 
            decimal GLO_Longitude, bool delete)
        {
            return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_gis_save_adjusted_position", 
                "OFF_Id", OFF_Id, "GIP_Id", GIP_Id,"GLO_Street", GLO_Street, "GLO_StreetNo", GLO_StreetNo, 
                "GLO_ZipCode", GLO_ZipCode, "GLO_City", GLO_City,"GLO_State", GLO_State,"GLO_Country", GLO_Country, 
                "GLO_Latitude", GLO_Latitude, "GLO_Longitude", GLO_Longitude, "delete", delete));
        }
    }
}
