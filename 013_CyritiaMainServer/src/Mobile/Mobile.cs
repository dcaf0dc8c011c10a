/*
 * Serves mobile-device requests by running named stored procedures through one injected
 * IDatabaseAccess, with ICyritiaLogger recording failures. Many methods are a single call that
 * returns the DataSet, scalar or success flag as received and let exceptions reach the caller. The
 * methods that turn rows into models or a name list, plus GetCacheDataChangeTimes and
 * SaveActiveDevice, catch exceptions, log them and return null, or false for SaveActiveDevice. In
 * those methods an empty result gives an empty list or null. CreateActiveDevice alone makes two
 * calls in a fixed order: it reads salt data, then hashes the password with it before creating the
 * device.
 */
using Microsoft.Data.SqlClient;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Dispatch;
using Cyritia.Main.Server.Interfaces.Mobile;
using Cyritia.Main.Utility;
using System;
using System.Collections.Generic;
using System.Data;

namespace Cyritia.Main.Server.Mobile
{
    public class Mobile : IMobile, IDatabaseAccesssProperty
    {
        #region constructor

        /// <summary>
        /// Protected, so derived classes can log through the same instance; here it only records
        /// exceptions caught by the try/catch methods before they return null or false.
        /// </summary>
        protected readonly ICyritiaLogger _cyritiaLogger;
        private readonly IDatabaseAccess _databaseAccess;

        public IDatabaseAccess DatabaseAccess => _databaseAccess;

        public Mobile(ICyritiaLogger cyritiaLogger, IDatabaseAccess databaseAccess) 
        { 
            _cyritiaLogger = cyritiaLogger;
            _databaseAccess = databaseAccess;
        }

        #endregion

        /// <summary>
        /// The four bools and filter are sent as separate parameters next to keyWord; the DataSet
        /// is returned unprocessed, and with no try/catch any exception reaches the caller.
        /// </summary>
        [MethodAccess()]
        public DataSet GetShipmentsToAssign(int OFF_Id, string keyWord, bool shipmentId, 
            bool orderId, bool freightBill, bool packageId, int filter)
        {            
            return _databaseAccess.ExecuteDataSet("k2_mobile_get_shipments_to_assign", "OFF_Id", OFF_Id,"keyWord", 
                keyWord, "shipmentId", shipmentId, "orderId", orderId, "freightBill", freightBill, 
                "packageId", packageId,"filter",filter);
        }

        /// <summary>
        /// ILO_Id goes through NullIfZeroOrEmpty while the other ids are sent as given. The scalar
        /// is unboxed with a direct (int) cast, which throws if the procedure returns null, DBNull
        /// or a non-int value, and nothing here catches it.
        /// </summary>
        [MethodAccess()]
        public int SaveIdentityLookup(int OFF_Id, int ILO_Id, int ILO_ACD_Id, int ILO_TableNumber, int ILO_TableId, 
            int ILO_IdentityId)
        {
            return (int) _databaseAccess.ExecuteScalar("k2_mobile_save_identity_lookup", "OFF_Id", OFF_Id,
                "ILO_Id", _databaseAccess.NullIfZeroOrEmpty(ILO_Id), "ILO_ACD_Id", ILO_ACD_Id,
                "ILO_TableNumber", ILO_TableNumber, "ILO_TableId", ILO_TableId,"ILO_IdentityId", ILO_IdentityId);
        }

        /// <summary>
        /// Returns an empty list when Util.DataSetEmpty reports no data and null when any step
        /// throws, so a caller can tell no lookups apart from a failure. Only Tables[0] is read,
        /// and each row is handed to IdentityLookup.Load in row order.
        /// </summary>
        [MethodAccess()]
        public List<IdentityLookup> GetIdentityLookups(int OFF_Id, int ACD_Id)
        {
            try
            {
                List<IdentityLookup> identityLookups = new List<IdentityLookup>();
                DataSet ds = _databaseAccess.ExecuteDataSet("k2_mobile_get_identity_lookups", 
                    "OFF_Id", OFF_Id, "ACD_Id", ACD_Id);
                if (Util.DataSetEmpty(ds))
                    return identityLookups;

                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    IdentityLookup identityLookup = new IdentityLookup();
                    identityLookup.Load(dr);
                    identityLookups.Add(identityLookup);
                }
                return identityLookups;
            }
            catch (Exception ex)
            {
                _cyritiaLogger.LogError(ex);
                return null;
            }        
        }

        [MethodAccess()]
        public bool ClearIdentityLookups(int OFF_Id, int ACD_Id)
        {
            return _databaseAccess.ExecuteNonQuery("k2_mobile_clear_identity_lookups", 
                "OFF_Id", OFF_Id, "ACD_Id", ACD_Id);
        }

        /// <summary>
        /// fromTime is nullable and is sent as FromTime; the same empty-list versus null-on-error
        /// contract as GetIdentityLookups applies.
        /// </summary>
        [MethodAccess()]
        public List<MobileDeleteLog> GetDeleteLogsAfter(int OFF_Id, DateTime? fromTime)
        {
            try
            {
                List<MobileDeleteLog> deleteLogs = new List<MobileDeleteLog>();
                DataSet ds = _databaseAccess.ExecuteDataSet("k2_mobile_get_delete_logs_after",
                    "OFF_Id", OFF_Id, "FromTime", fromTime);
                if (Util.DataSetEmpty(ds))
                    return deleteLogs;

                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    MobileDeleteLog deleteLog = new MobileDeleteLog();
                    deleteLog.Load(dr);
                    deleteLogs.Add(deleteLog);
                }
                return deleteLogs;
            }
            catch (Exception ex)
            {
                _cyritiaLogger.LogError(ex);
                return null;
            }
        }

        /// <summary>
        /// Each POD_Name is cast straight to string, so a DBNull in any row throws
        /// InvalidCastException. That exception is logged and makes the whole result null rather
        /// than skipping the row.
        /// </summary>
        [MethodAccess()]
        public List<string> GetPodNamesForReceiver(int OFF_Id, string ADR_AddrLine1)
        {
            try
            {
                List<string> podNames = new List<string>();
                DataSet ds = _databaseAccess.ExecuteDataSet("k2_mobile_get_pod_names_for_receiver",
                    "OFF_Id", OFF_Id, "ADR_AddrLine1", ADR_AddrLine1);
                if (Util.DataSetEmpty(ds))
                    return podNames;

                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    podNames.Add((string) dr["POD_Name"]);
                }
                return podNames;
            }
            catch (Exception ex)
            {
                _cyritiaLogger.LogError(ex);
                return null;
            }
        }

        [MethodAccess()]
        public bool GetSkipApprovalForChangesForServiceType(int OFF_Id, int SHI_Id)
        {
            return Util.CheckForNullBool(_databaseAccess.ExecuteScalar(
                "k2_mobile_shi_get_skip_approval_for_changes_for_service_type",
                "OFF_Id", OFF_Id, "SHI_Id", SHI_Id));
        }

        /// <summary>
        /// Same direct unboxing cast as SaveIdentityLookup: a missing or non-int scalar throws to
        /// the caller.
        /// </summary>
        [MethodAccess()]
        public int GetDeliveryIdFromShipmentId(int OFF_Id, int SHI_Id)
        {
            return (int) _databaseAccess.ExecuteScalar("k2_mobile_get_delivery_id_from_shipment_id",
                "OFF_Id", OFF_Id, "SHI_Id", SHI_Id);
        }

        /// <summary>
        /// Convert.ToBoolean maps a numeric scalar such as 1 to true and 0 to false, and a null
        /// reference to false, while a DBNull scalar throws InvalidCastException. The three Verify
        /// methods below follow the same pattern.
        /// </summary>
        [MethodAccess()]
        public bool VerifyPriceItemExists(int OFF_Id, int PIT_Id)
        {
            return Convert.ToBoolean(_databaseAccess.ExecuteScalar("k2_mobile_verify_price_item_exists",
                "OFF_Id", OFF_Id, "PIT_Id", PIT_Id));
        }

        [MethodAccess()]
        public bool VerifyPackageExists(int OFF_Id, int PAC_Id)
        {
            return Convert.ToBoolean(_databaseAccess.ExecuteScalar("k2_mobile_verify_package_exists",
                "OFF_Id", OFF_Id, "PAC_Id", PAC_Id));
        }

        [MethodAccess()]
        public bool VerifyDeliveryLooseItemExists(int OFF_Id, int DLB_Id)
        {
            return Convert.ToBoolean(_databaseAccess.ExecuteScalar("k2_mobile_verify_delivery_loose_item_exists",
                "OFF_Id", OFF_Id, "DLB_Id", DLB_Id));
        }

        [MethodAccess()]
        public bool VerifyAddressExists(int OFF_Id, int ADR_Id)
        {
            return Convert.ToBoolean(_databaseAccess.ExecuteScalar("k2_mobile_verify_address_exists",
                "OFF_Id", OFF_Id, "ADR_Id", ADR_Id));
        }

        [MethodAccess()]
        public DataSet GetNewOrderData(int OFF_Id, string CUS_CustomerCode, string CUS_CustomerCodeSender,
            string CUS_CustomerCodeReceiver, string CUS_CustomerCodeDefault)
        {
            return _databaseAccess.ExecuteDataSet("k2_mobile_shi_get_new_order_data", "OFF_Id", OFF_Id, 
                "CUS_CustomerCode", CUS_CustomerCode, "CUS_CustomerCodeSender", CUS_CustomerCodeSender, 
                "CUS_CustomerCodeReceiver", CUS_CustomerCodeReceiver, "CUS_CustomerCodeDefault", CUS_CustomerCodeDefault);
        }

        /// <summary>
        /// Copies each OfficeIdAndId into a two-column DataTable (OFF_Id, XXX_Id), so items (1, 42)
        /// and (2, 7) become two rows. The table is sent as one parameter named with the
        /// '=tabletype:OfficeIdAndId' suffix. An empty list still sends a table with no rows, and a
        /// null list makes the foreach throw, with no catch here.
        /// </summary>
        [MethodAccess()]
        public bool SetDriverMessagesHandled(int OFF_Id, List<OfficeIdAndId> DME_Ids, string computerName)
        {
            DataTable table = new DataTable();
            table.Columns.Add("OFF_Id", typeof(int));
            table.Columns.Add("XXX_Id", typeof(int));
            foreach (OfficeIdAndId item in DME_Ids)
            {
                table.Rows.Add(item.OFF_Id, item.Id);
            }
            return _databaseAccess.ExecuteNonQuery("k2_mobile_set_driver_message_handled",
                "OFF_Id", OFF_Id, "DME_Ids=tabletype:OfficeIdAndId", table,"ComputerName", computerName);
        }

        /// <summary>
        /// Util.CheckForNullInteger converts the scalar and the result is compared with 0, so any
        /// nonzero value counts as success. Employee and vehicle ids go through NullIfZeroOrEmpty,
        /// while the transmitted amount and both nullable times are sent as given.
        /// </summary>
        [MethodAccess()]
        public bool SaveNetworkDataLog(int OFF_Id, int MNL_EMP_Id, int MNL_VHC_Id, int MNL_DataTransmitted,
            DateTime? MNL_ConnectTime, DateTime? MNL_DisconnectTime)
        {
            return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_mobile_save_network_data_log",
                "OFF_Id", OFF_Id, "MNL_EMP_Id", _databaseAccess.NullIfZeroOrEmpty(MNL_EMP_Id), 
                "MNL_VHC_Id", _databaseAccess.NullIfZeroOrEmpty(MNL_VHC_Id), "MNL_DataTransmitted", MNL_DataTransmitted,
                "MNL_ConnectTime", MNL_ConnectTime,"MNL_DisconnectTime", MNL_DisconnectTime)) != 0;
        }

        /// <summary>
        /// Only the first row of the first table is loaded, and any further rows are ignored. Null
        /// means either no data or an exception that was already logged.
        /// </summary>
        [MethodAccess()]
        public ShipmentAssignment GetShipmentAssignment(int OFF_Id, int SAS_Id)
        {
            try
            {
                DataSet shipmentAssignmentsSet = _databaseAccess.ExecuteDataSet("k2_mobile_get_shipment_assignment",
                    "OFF_Id", OFF_Id, "SAS_Id", SAS_Id);
                if (Util.DataSetEmpty(shipmentAssignmentsSet))
                    return null;

                ShipmentAssignment shipmentAssignment = new ShipmentAssignment();
                shipmentAssignment.Load(shipmentAssignmentsSet.Tables[0].Rows[0]);

                return shipmentAssignment;
            }
            catch (Exception ex)
            {
                _cyritiaLogger.LogError(ex);
                return null;
            }           
        }

        /// <summary>
        /// The salt lookup must run before the create call, because the hash parameters and the
        /// case rule both come from its result. When it returns data, the password is hashed with
        /// those parameters. It is lowercased first when Encryption.IsPasswordLegacyCaseInsensitive
        /// says so, so Secret and secret hash alike for such accounts.
        /// </summary>
        [MethodAccess()]
        public ActiveDevice CreateActiveDevice(int OFF_Id, int MOT_Id, string username, string password,
            string deviceId, string address = null, string address2 = null)
        {
            try
            {
                HashCreationParameters hashCreationParameters = new HashCreationParameters();
                string hashedPassword = password;
                DataSet saltSet = _databaseAccess.ExecuteDataSet("k2_mobile_fetch_active_device_salt",
                    "OFF_Id", OFF_Id, "MOT_Id", MOT_Id, "Username", username);
                if (!Util.DataSetEmpty(saltSet))
                {
                    hashCreationParameters = new HashCreationParameters(saltSet);
                    if (Encryption.IsPasswordLegacyCaseInsensitive(saltSet))
                    {
                        hashedPassword = Encryption.HashString(password.ToLower(), hashCreationParameters);
                    }
                    else
                    {
                        hashedPassword = Encryption.HashString(password, hashCreationParameters);
                    }                    
                }

                DataSet activeDeviceSet = _databaseAccess.ExecuteDataSet("k2_mobile_create_active_device",
                    "OFF_Id", OFF_Id, "MOT_Id", MOT_Id, "Username", username, "Password", hashedPassword, "DeviceId", deviceId,
                    "address", address, "address2", address2);
                // No created row gives null without logging. Any exception, such as a null
                // password reaching ToLower, is logged and also gives null.
                if (Util.DataSetEmpty(activeDeviceSet))
                    return null;

                ActiveDevice activeDevice = new ActiveDevice();
                activeDevice.Load(activeDeviceSet.Tables[0].Rows[0]);

                return activeDevice;
            }
            catch (Exception ex)
            {
                _cyritiaLogger.LogError(ex);
                return null;
            }          
        }

        /// <summary>
        /// Returns false both for a zero scalar and after a logged exception. All ids and flags are
        /// sent unchanged, with no NullIfZeroOrEmpty handling as in SaveIdentityLookup.
        /// </summary>
        [MethodAccess()]
        public bool SaveActiveDevice(int OFF_Id, int ACD_Id, int ACD_MOT_Id, int ACD_VHC_Id, int ACD_EMP_Id, 
            int ACD_WSE_Id, string ACD_Address, string ACD_Address2, bool ACD_Active)
        {
            try
            {
                return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_acd_save",
                    "OFF_Id", OFF_Id, "ACD_Id", ACD_Id, "ACD_MOT_Id", ACD_MOT_Id, 
                    "ACD_VHC_Id", ACD_VHC_Id, "ACD_EMP_Id", ACD_EMP_Id, "ACD_WSE_Id", ACD_WSE_Id,
                    "ACD_Address",ACD_Address, "ACD_Address2", ACD_Address2, "ACD_Active", ACD_Active)) != 0;
            }
            catch (Exception ex)
            {
                _cyritiaLogger.LogError(ex);
                return false;
            }
        }

        /// <summary>
        /// The vehicle and the employee are each identified by an office id plus id pair. Rows
        /// become ActiveDevice models under the empty-list versus null-on-error contract.
        /// </summary>
        [MethodAccess()]
        public List<ActiveDevice> GetActiveDevicesFromVehicleEmployee(int OFF_Id, int VHC_OFF_Id,
            int VHC_Id, int EMP_OFF_Id, int EMP_Id)
        {
            try
            {
                List<ActiveDevice> activeDevices = new List<ActiveDevice>();
                DataSet ds = _databaseAccess.ExecuteDataSet("k2_mobile_get_active_devices_from_vehicle_employee",
                    "OFF_Id",OFF_Id,"VHC_OFF_Id",VHC_OFF_Id,"VHC_Id", VHC_Id,
                    "EMP_OFF_Id",EMP_OFF_Id,"EMP_Id", EMP_Id);
                if (Util.DataSetEmpty(ds))
                    return activeDevices;

                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    ActiveDevice device = new ActiveDevice();
                    device.Load(dr);
                    activeDevices.Add(device);
                }

                return activeDevices;
            }
            catch (Exception ex)
            {
                _cyritiaLogger.LogError(ex);
                return null;
            }
        }

        /// <summary>
        /// Looks up one device by address and loads only the first row; GetActiveDeviceFromGuid
        /// below works the same way, keyed by ACD_Guid.
        /// </summary>
        [MethodAccess()]
        public ActiveDevice GetActiveDeviceFromAddress(int OFF_Id, string ACD_Address)
        {
            try
            {
                DataSet ds = _databaseAccess.ExecuteDataSet("k2_mobile_get_active_device_from_address",
                    "OFF_Id", OFF_Id, "ACD_Address", ACD_Address);
                if (Util.DataSetEmpty(ds))
                    return null;

                ActiveDevice device = new ActiveDevice();
                device.Load(ds.Tables[0].Rows[0]);

                return device;
            }
            catch (Exception ex)
            {
                _cyritiaLogger.LogError(ex);
                return null;
            }
        }

        [MethodAccess()]
        public ActiveDevice GetActiveDeviceFromGuid(int OFF_Id, string ACD_Guid)
        {
            try
            {
                DataSet ds = _databaseAccess.ExecuteDataSet("k2_mobile_get_active_device_from_guid",
                    "OFF_Id", OFF_Id, "ACD_Guid", ACD_Guid);
                if (Util.DataSetEmpty(ds))
                    return null;

                ActiveDevice device = new ActiveDevice();
                device.Load(ds.Tables[0].Rows[0]);

                return device;
            }
            catch (Exception ex)
            {
                _cyritiaLogger.LogError(ex);
                return null;
            }
        }

        /// <summary>
        /// Sends version, operating system and model information; success means the scalar, after
        /// Util.CheckForNullInteger, is nonzero.
        /// </summary>
        [MethodAccess()]
        public bool SetCurrentVersionForActiveDevice(int OFF_Id, int ACD_Id, string ACD_CurrentVersion, 
            string ACD_OperatingSystem, string ACD_OperatingSystemVersion,string ACD_ModelInformation)
        {
            return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_mobile_set_current_version",
                "OFF_Id", OFF_Id, "ACD_Id", ACD_Id, "ACD_CurrentVersion", ACD_CurrentVersion, "ACD_OperatingSystem",
                ACD_OperatingSystem,"ACD_OperatingSystemVersion",ACD_OperatingSystemVersion,"ACD_ModelInformation",
                ACD_ModelInformation)) != 0;
        }

        /// <summary>
        /// Same nonzero-scalar success rule as SetCurrentVersionForActiveDevice.
        /// </summary>
        [MethodAccess()]
        public bool SetSecondaryResourceForActiveDevice(int OFF_Id, int ACD_Id, int XXX_Id,
            bool MOT_VehicleDevice)
        {
            return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_mobile_set_acd_secondary_resource",
                "OFF_Id", OFF_Id, "ACD_Id", ACD_Id, "XXX_Id", XXX_Id, "MOT_VehicleDevice", MOT_VehicleDevice)) != 0;
        }

        /// <summary>
        /// The DateTime unboxing cast throws if the scalar is null or DBNull, and with no try/catch
        /// the exception reaches the caller.
        /// </summary>
        [MethodAccess()]
        public DateTime GetServerTime(int OFF_Id)
        {
            return (DateTime) _databaseAccess.ExecuteScalar("k2_mobile_get_server_time","OFF_Id", OFF_Id);
        }

        /// <summary>
        /// Exceptions are logged and turned into null instead of reaching the caller.
        /// </summary>
        [MethodAccess()]
        public DataSet GetCacheDataChangeTimes(int OFF_Id)
        {
            try
            {
                return _databaseAccess.ExecuteDataSet("k2_mobile_get_cache_data_change_times");
            }
            catch(Exception ex)
            {
                _cyritiaLogger.LogError(ex);
                return null;
            }           
        }

        /// <summary>
        /// Models are built by ExecuteModels with ExecuteSettings.ReadOnly set, not by the Load
        /// loop used elsewhere. There is no try/catch, so errors propagate.
        /// </summary>
        [MethodAccess()]
        public List<DriverMessage> GetUnhandledDriverMesssages(int OFF_Id, string computerName, int secondsOld)
        {
            return _databaseAccess.ExecuteModels<DriverMessage>(new ExecuteSettings {ReadOnly = true}, 
                "k2_mobile_get_unhandled_driver_messages",
                "OFF_Id", OFF_Id, "ComputerName", computerName, "SecondsOld", secondsOld);
        }

        /// <summary>
        /// MSL_VarBinary is optional and defaults to null; its name carries the '=VarBinary'
        /// suffix, as the polyline parameter does in the GIS cache.
        /// </summary>
        [MethodAccess()]
        public bool LogSync(int OFF_Id, int MSL_ACD_Id, string MSL_Log, byte[] MSL_VarBinary = null)
        {
            return _databaseAccess.ExecuteNonQuery("k2_mobile_log_sync","OFF_Id", OFF_Id, "MSL_ACD_Id",
                MSL_ACD_Id, "MSL_Log", MSL_Log, "MSL_VarBinary=VarBinary", MSL_VarBinary);
        }

        /// <summary>
        /// Returns int?, built by Util.CheckForNullableInteger from the scalar; SetNextIdentityId
        /// below writes a value back for the same ACD_Id.
        /// </summary>
        [MethodAccess()]
        public int? GetNextIdentityId(int OFF_Id, int ACD_Id)
        {
            return Util.CheckForNullableInteger(
                _databaseAccess.ExecuteScalar("k2_mobile_get_next_identity_id", 
                    "OFF_Id", OFF_Id, "ACD_Id", ACD_Id));
        }

        [MethodAccess()]
        public bool SetNextIdentityId(int OFF_Id, int ACD_Id, int ACD_IdentityId)
        {
            return _databaseAccess.ExecuteNonQuery("k2_mobile_set_next_identity_id",
                "OFF_Id", OFF_Id, "ACD_Id", ACD_Id, "ACD_IdentityId", ACD_IdentityId);
        }

        /// <summary>
        /// Converts with Util.CheckForNullInteger rather than the direct cast used in
        /// GetDeliveryIdFromShipmentId.
        /// </summary>
        [MethodAccess()]
        public int GetPriceVehicleTypeForEmployee(int OFF_Id, int EMP_Id, int PLI_Id)
        {
            return Util.CheckForNullInteger(
                _databaseAccess.ExecuteScalar("k2_mobile_get_price_vehicle_type_for_employee",
                    "OFF_Id", OFF_Id, "EMP_Id", EMP_Id, "PLI_Id", PLI_Id));
        }
    }
}
