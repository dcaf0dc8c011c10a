/*
 * Declares the server-side data calls behind mobile devices. They cover registering and finding
 * active devices, shipments to assign, identity lookups and delete logs, checks that referenced
 * records exist, driver messages, sync and network logs. Each member takes OFF_Id first, and
 * device-specific calls add an ACD_Id. The transaction trio sits on the same interface.
 */
using Cyritia.Main.Model;
using System;
using System.Collections.Generic;
using System.Data;
using Cyritia.Main.Model.Dispatch;

namespace Cyritia.Main.ServerProxy.Interfaces.Mobile
{
    public interface IMobile
    {
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();
        DataSet GetShipmentsToAssign(int OFF_Id, string keyWord, bool shipmentId, bool orderId, bool freightBill, bool packageId, int filter);
        /// <summary>
        /// Records one identity lookup for the device given by ILO_ACD_Id. GetIdentityLookups and
        /// ClearIdentityLookups work on that same ACD_Id.
        /// </summary>
        int SaveIdentityLookup(int OFF_Id, int ILO_Id, int ILO_ACD_Id, int ILO_TableNumber, int ILO_TableId, int ILO_IdentityId);
        List<IdentityLookup> GetIdentityLookups(int OFF_Id, int ACD_Id);
        bool ClearIdentityLookups(int OFF_Id, int ACD_Id);
        /// <summary>
        /// fromTime is nullable, so a caller may pass null instead of a start time.
        /// </summary>
        List<MobileDeleteLog> GetDeleteLogsAfter(int OFF_Id, DateTime? fromTime);
        List<string> GetPodNamesForReceiver(int OFF_Id, string ADR_AddrLine1);
        bool GetSkipApprovalForChangesForServiceType(int OFF_Id, int SHI_Id);
        int GetDeliveryIdFromShipmentId(int OFF_Id, int SHI_Id);
        /// <summary>
        /// Each Verify call returns a bool for a single id, so a caller can check a referenced
        /// record before using it.
        /// </summary>
        bool VerifyPriceItemExists(int OFF_Id, int PIT_Id);
        bool VerifyPackageExists(int OFF_Id, int PAC_Id);
        bool VerifyDeliveryLooseItemExists(int OFF_Id, int DLB_Id);
        bool VerifyAddressExists(int OFF_Id, int ADR_Id);
        DataSet GetNewOrderData(int OFF_Id, string CUS_CustomerCode, string CUS_CustomerCodeSender, string CUS_CustomerCodeReceiver, string PST_Code, string PVT_Code, string CUS_CustomerCodeDefault);
        bool SetDriverMessageHandled(int OFF_Id, int DME_Id, string computerName);
        bool SaveNetworkDataLog(int OFF_Id, int MNL_EMP_Id, int MNL_VHC_Id, int MNL_DataTransmitted, DateTime? MNL_ConnectTime, DateTime? MNL_DisconnectTime);
        ShipmentAssignment GetShipmentAssignment(int OFF_Id, int SAS_Id);
        ActiveDevice CreateActiveDevice(int OFF_Id, int MOT_Id, string username, string password, string deviceId);
        /// <summary>
        /// Besides OFF_Id, this takes separate office ids for the vehicle and the employee, so the
        /// two can belong to different offices.
        /// </summary>
        List<ActiveDevice> GetActiveDevicesFromVehicleEmployee(int OFF_Id, int VHC_OFF_Id, int VHC_Id, int EMP_OFF_Id, int EMP_Id);
        ActiveDevice GetActiveDeviceFromAddress(int OFF_Id, string ACD_Address);
        ActiveDevice GetActiveDeviceFromGuid(int OFF_Id, string ACD_Guid);
        bool SetCurrentVersionForActiveDevice(int OFF_Id, int ACD_Id, string ACD_CurrentVersion, string ACD_OperatingSystem, string ACD_OperatingSystemVersion, string ACD_ModelInformation);
        /// <summary>
        /// Takes XXX_Id together with the MOT_VehicleDevice flag for the device given by ACD_Id.
        /// </summary>
        bool SetSecondaryResourceForActiveDevice(int OFF_Id, int ACD_Id, int XXX_Id, bool MOT_VehicleDevice);
        DateTime GetServerTime(int OFF_Id);
        DataSet GetCacheDataChangeTimes(int OFF_Id);
        /// <summary>
        /// Selects messages by computerName and by an int count of seconds.
        /// </summary>
        List<DriverMessage> GetUnhandledDriverMesssages(int OFF_Id, string computerName, int secondsOld);
        /// <summary>
        /// Takes both a string log and a raw byte array.
        /// </summary>
        bool LogSync(int OFF_Id, int MSL_ACD_Id, string MSL_Log, byte[] MSL_VarBinary);
        /// <summary>
        /// Returns int?, so null must be handled. SetNextIdentityId writes the value for the same
        /// ACD_Id.
        /// </summary>
        int? GetNextIdentityId(int OFF_Id, int ACD_Id);
        bool SetNextIdentityId(int OFF_Id, int ACD_Id, int ACD_IdentityId);
        int GetPriceVehicleTypeForEmployee(int OFF_Id, int EMP_Id, int PLI_Id);
    }
}
