using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Dispatching;
using System.Data;

namespace Cyritia.Main.Server.Dispatching
{
    /// <summary>
    /// PositionLog
    /// </summary>
    public class PositionLog(IDatabaseAccess databaseAccess) : IPositionLog, IDatabaseAccesssProperty
    {
        // Properties
        #region IDatabaseAccesssProperty
        private readonly IDatabaseAccess _databaseAccess = databaseAccess;
        public IDatabaseAccess DatabaseAccess { get { return this._databaseAccess; } }
        #endregion

        //Methods

        /// <summary>
        /// Updates a position log entry.
        /// </summary>
        /// <param name="OFF_Id">The official.</param>
        /// <param name="POL_Id">The position log.</param>
        /// <param name="POL_WSE_Id">The work session.</param>
        /// <param name="POL_EMP_Id">The employee.</param>
        /// <param name="POL_VHC_Id">The vehicle.</param>
        /// <param name="POL_SHI_Id">The shipment.</param>
        /// <param name="POL_MOT_Id">The device type.</param>
        /// <param name="POL_GZO_Id">The zone.</param>
        /// <param name="POL_Longitude">The longitude.</param>
        /// <param name="POL_Latitude">The latitude.</param>
        /// <param name="POL_Altitude">The altitude.</param>
        /// <param name="POL_Direction">The direction.</param>
        /// <param name="POL_Speed">The speed.</param>
        /// <param name="POL_Time">The time stamp</param>
        [MethodAccess(AOB_AccessObject.Dispatch, ACL_AccessLevel.Edit)]
        [MethodAccess(AOB_AccessObject.PositionLog, ACL_AccessLevel.Edit)]
        public Model.Dispatch.DataContainer UpdatePosition(
            int OFF_Id, 
            int POL_Id, 
            int POL_WSE_Id, 
            int POL_EMP_Id, 
            int POL_VHC_Id,
            int POL_SHI_Id,
            int POL_MOT_Id,
            int POL_GZO_Id,
            decimal POL_Longitude, 
            decimal POL_Latitude, 
            decimal POL_Altitude, 
            decimal POL_Direction,
            decimal POL_Speed,
            DateTime POL_Time)
        {
            // Each measurement is clamped into a fixed range rather than rejected, so out-of-range
            // input is still stored. Clamping does not wrap: a longitude of 200 becomes 180, not
            // -160, a latitude of -95 becomes -90, and a direction of 370 becomes 360, not 10.
            // Negative altitude, direction or speed become 0, and speed is capped at 9999. The ids
            // and POL_Time are passed exactly as given, so a zero id is sent as zero, unlike the
            // ids in ShipmentChange. The procedure's data set is parsed into a DataContainer so
            // the caller gets the updated state back in the same call.
            return DispatchV2.ParseDataContainer(this._databaseAccess.ExecuteDataSet("k2_sw_pol_update_position",
                "OFF_Id", OFF_Id,
                "POL_Id", POL_Id,
                "POL_WSE_Id", POL_WSE_Id,
                "POL_EMP_Id", POL_EMP_Id,
                "POL_VHC_Id", POL_VHC_Id,
                "POL_SHI_Id", POL_SHI_Id,
                "POL_MOT_Id", POL_MOT_Id,
                "POL_GZO_Id", POL_GZO_Id,
                "POL_Longitude", Math.Min(180, Math.Max(-180, POL_Longitude)),
                "POL_Latitude", Math.Min(90, Math.Max(-90, POL_Latitude)),
                "POL_Altitude", Math.Min(999999, Math.Max(0, POL_Altitude)),
                "POL_Direction", Math.Min(360, Math.Max(0, POL_Direction)),
                "POL_Speed", Math.Min(9999, Math.Max(0, POL_Speed)),
                "POL_Time", POL_Time));
        }

        /// <summary>
        /// Sets the online state of a mobile device type
        /// </summary>
        /// <param name="MOT_Id">The mobile device type</param>
        /// <param name="MOT_IsOnline">True if online</param>
        [MethodAccess(AOB_AccessObject.Dispatch, ACL_AccessLevel.Execute)]
        [MethodAccess(AOB_AccessObject.PositionLog, ACL_AccessLevel.Execute)]
        public bool SetMobileDeviceTypeOnline(int MOT_Id, bool MOT_IsOnline)
        {
            // The boolean result is whatever ExecuteNonQuery reports for the procedure. This
            // method does no validation of MOT_Id, so an unknown id is left for the procedure to
            // handle.
            return this._databaseAccess.ExecuteNonQuery("k2_mot_set_mobile_device_type_online",
                "MOT_Id", MOT_Id,
                "MOT_IsOnline", MOT_IsOnline);
        }

        /// <summary>
        /// Sets the online state of an active device
        /// </summary>
        /// <param name="ACD_Id">The active device</param>
        /// <param name="ACD_IsOnline">True if online</param>
        [MethodAccess(AOB_AccessObject.Dispatch, ACL_AccessLevel.Execute)]
        [MethodAccess(AOB_AccessObject.PositionLog, ACL_AccessLevel.Execute)]
        public bool SetActiveDeviceOnline(int ACD_Id, bool ACD_IsOnline)
        {
            // This mirrors SetMobileDeviceTypeOnline, but it targets a single active device rather
            // than a device type. The two flags are set independently, and neither call changes
            // the other.
            return this._databaseAccess.ExecuteNonQuery("k2_acd_set_active_device_online",
                "ACD_Id", ACD_Id,
                "ACD_IsOnline", ACD_IsOnline);
        }

        /// <summary>
        /// Gets all zones defined as polygons for the server
        /// </summary>
        [MethodAccess(AOB_AccessObject.Dispatch, ACL_AccessLevel.Execute)]
        [MethodAccess(AOB_AccessObject.PositionLog, ACL_AccessLevel.Execute)]
        public DataSet GetPolygonZones(int OFF_Id)
        {
            // The raw DataSet is returned unparsed, unlike UpdatePosition, so callers read the
            // zone tables and polygon columns themselves.
            return this._databaseAccess.ExecuteDataSet("k2_sw_pol_get_polygon_zones",
                "OFF_Id", OFF_Id);
        }        
    }
}
