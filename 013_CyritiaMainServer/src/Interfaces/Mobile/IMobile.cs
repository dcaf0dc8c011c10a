/*
 * Declares server operations grouped by region: shipment search, identity lookups, delete logs,
 * existence checks, new order data, driver messages, network logs, shipment assignment, device
 * registration and sync state. Each member takes OFF_Id as its first argument. Some lookups return
 * typed model lists while others return raw DataSets, so callers handle both shapes.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Model.Dispatch;
using System;
using System.Collections.Generic;

namespace Cyritia.Main.Server.Interfaces.Mobile
{
    public interface IMobile
    {
        /// <summary>
        /// The four bools pick which identifier kinds the keyWord is matched against, with an int
        /// filter passed alongside.
        /// </summary>
        System.Data.DataSet GetShipmentsToAssign(int OFF_Id, string keyWord, bool shipmentId, bool orderId, bool freightBill, bool packageId, int filter);
        #region Identity lookups
        /// <summary>
        /// Pairs with GetIdentityLookups and ClearIdentityLookups, which take as ACD_Id the value
        /// passed here as ILO_ACD_Id.
        /// </summary>
        int SaveIdentityLookup(int OFF_Id, int ILO_Id, int ILO_ACD_Id, int ILO_TableNumber, int ILO_TableId, int ILO_IdentityId);
        List<IdentityLookup> GetIdentityLookups(int OFF_Id, int ACD_Id);
        bool ClearIdentityLookups(int OFF_Id, int ACD_Id);
        #endregion

        #region Delete logs
        /// <summary>
        /// fromTime is nullable, so a caller can pass no start time.
        /// </summary>
        List<MobileDeleteLog> GetDeleteLogsAfter(int OFF_Id, DateTime? fromTime);
        #endregion

        #region Pointers
        List<string> GetPodNamesForReceiver(int OFF_Id, string ADR_AddrLine1);
        bool GetSkipApprovalForChangesForServiceType(int OFF_Id, int SHI_Id);
        int GetDeliveryIdFromShipmentId(int OFF_Id, int SHI_Id);
        bool VerifyPriceItemExists(int OFF_Id, int PIT_Id);
        bool VerifyPackageExists(int OFF_Id, int PAC_Id);
        bool VerifyDeliveryLooseItemExists(int OFF_Id, int DLB_Id);
        bool VerifyAddressExists(int OFF_Id, int ADR_Id);
        #endregion

        #region New order data retrieval
        System.Data.DataSet GetNewOrderData(int OFF_Id, string CUS_CustomerCode, string CUS_CustomerCodeSender, string CUS_CustomerCodeReceiver, string CUS_CustomerCodeDefault);
        #endregion

        #region Driver messages
        /// <summary>
        /// Takes a batch of ids as OfficeIdAndId pairs, along with a computer name, the same kind
        /// of value GetUnhandledDriverMesssages takes.
        /// </summary>
        bool SetDriverMessagesHandled(int OFF_Id, List<OfficeIdAndId> DME_Ids, string computerName);
        #endregion

        #region Network data
        /// <summary>
        /// Both connect and disconnect times are nullable, so a log can be saved while either is
        /// unset.
        /// </summary>
        bool SaveNetworkDataLog(int OFF_Id, int MNL_EMP_Id, int MNL_VHC_Id, int MNL_DataTransmitted, DateTime? MNL_ConnectTime, DateTime? MNL_DisconnectTime);
        #endregion


        #region Specific
        ShipmentAssignment GetShipmentAssignment(int OFF_Id, Int32 SAS_Id);

        #endregion

        #region Global
        /// <summary>
        /// Takes credentials, a device id and two address strings, and returns the created
        /// ActiveDevice rather than only an id.
        /// </summary>
        ActiveDevice CreateActiveDevice(int OFF_Id, int MOT_Id, string username, string password, string deviceId, string address, string address2);
        bool SaveActiveDevice(int OFF_Id, int ACD_Id, int ACD_MOT_Id, int ACD_VHC_Id, int ACD_EMP_Id, int ACD_WSE_Id, string ACD_Address, string ACD_Address2, bool ACD_Active);
        /// <summary>
        /// Vehicle and employee are each passed with their own office id, separate from the leading
        /// OFF_Id.
        /// </summary>
        List<ActiveDevice> GetActiveDevicesFromVehicleEmployee(int OFF_Id, Int32 VHC_OFF_Id, Int32 VHC_Id, Int32 EMP_OFF_Id, Int32 EMP_Id);
        ActiveDevice GetActiveDeviceFromAddress(int OFF_Id, string ACD_Address);
        ActiveDevice GetActiveDeviceFromGuid(int OFF_Id, string ACD_Guid);
        bool SetCurrentVersionForActiveDevice(int OFF_Id, int ACD_Id, string ACD_CurrentVersion, string ACD_OperatingSystem, string ACD_OperatingSystemVersion, string ACD_ModelInformation);
        bool SetSecondaryResourceForActiveDevice(int OFF_Id, int ACD_Id, int XXX_Id, bool MOT_VehicleDevice);
        DateTime GetServerTime(int OFF_Id);
        System.Data.DataSet GetCacheDataChangeTimes(int OFF_Id);
        List<DriverMessage> GetUnhandledDriverMesssages(int OFF_Id, string computerName, int secondsOld);
        #endregion

        #region Synchronization specific
        /// <summary>
        /// Takes both a text log and a byte array for one device id.
        /// </summary>
        bool LogSync(int OFF_Id, int MSL_ACD_Id, string MSL_Log, byte[] MSL_VarBinary);
        /// <summary>
        /// Returns int?, so callers handle a missing value; SetNextIdentityId takes the same ACD_Id
        /// with an int value.
        /// </summary>
        int? GetNextIdentityId(int OFF_Id, int ACD_Id);
        bool SetNextIdentityId(int OFF_Id, int ACD_Id, int ACD_IdentityId);
        int GetPriceVehicleTypeForEmployee(int OFF_Id, int EMP_Id, int PLI_Id);
        #endregion
    }
}
