/*
 * Forwards mobile-client operations through an injected ICallerBase. These cover shipment search,
 * identity lookup tables, active-device creation and updates, driver messages, sync and network
 * logs, and existence checks. Every call goes to a path of the form "/MobileMobile/" plus the
 * method name and a slash. Each method copies its arguments into its own parameter object and
 * returns RestCall's result as the declared type, which varies from bool, int, int? and DateTime
 * to DataSet, single models and lists. No state is kept besides the caller, and read/write pairs
 * such as GetNextIdentityId and SetNextIdentityId are separate calls, so any sequencing between
 * them belongs to the caller.
 */
using Cyritia.Main.Api.Model.Parameters.Mobile;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Dispatch;
using Cyritia.Main.Server.Interfaces.Mobile;
using System;
using System.Collections.Generic;
using System.Data;

namespace Cyritia.Main.ServerProxy.Mobile
{
    public class Mobile : IMobile
    {
        /// <summary>
        /// Set once in the constructor and used by every method; nothing else is stored.
        /// </summary>
        private readonly ICallerBase _callerBase;

        /// <summary>
        /// Stores the caller without a null check; a null caller only fails when a method first
        /// uses it.
        /// </summary>
        public Mobile(ICallerBase callerBase) => _callerBase = callerBase;

        /// <summary>
        /// The four bool switches and the int filter are passed as given; the proxy neither checks
        /// that any search field is selected nor interprets filter.
        /// </summary>
        public DataSet GetShipmentsToAssign(int OFF_Id, string keyWord, bool shipmentId, bool orderId, bool freightBill, bool packageId, int filter) =>
            _callerBase.RestCall<DataSet>("/MobileMobile/GetShipmentsToAssign/", new MobileGetShipmentsToAssignParameter
            {
                OFF_Id = OFF_Id,
                keyWord = keyWord,
                shipmentId = shipmentId,
                orderId = orderId,
                freightBill = freightBill,
                packageId = packageId,
                filter = filter
            }, null);

        /// <summary>
        /// ILO_TableNumber, ILO_TableId and ILO_IdentityId travel as plain ints, and the int
        /// returned is RestCall&lt;int&gt;'s result.
        /// </summary>
        public int SaveIdentityLookup(int OFF_Id, int ILO_Id, int ILO_ACD_Id, int ILO_TableNumber, int ILO_TableId, int ILO_IdentityId) =>
            _callerBase.RestCall<int>("/MobileMobile/SaveIdentityLookup/", new MobileSaveIdentityLookupParameter
            {
                OFF_Id = OFF_Id,
                ILO_Id = ILO_Id,
                ILO_ACD_Id = ILO_ACD_Id,
                ILO_TableNumber = ILO_TableNumber,
                ILO_TableId = ILO_TableId,
                ILO_IdentityId = ILO_IdentityId
            }, null);

        /// <summary>
        /// Returns typed IdentityLookup objects instead of a DataSet; ClearIdentityLookups below is
        /// keyed by the same OFF_Id and ACD_Id pair.
        /// </summary>
        public List<IdentityLookup> GetIdentityLookups(int OFF_Id, int ACD_Id) =>
            _callerBase.RestCall<List<IdentityLookup>>("/MobileMobile/GetIdentityLookups/", new MobileGetIdentityLookupsParameter
            {
                OFF_Id = OFF_Id,
                ACD_Id = ACD_Id
            }, null);

        public bool ClearIdentityLookups(int OFF_Id, int ACD_Id) =>
            _callerBase.RestCall<bool>("/MobileMobile/ClearIdentityLookups/", new MobileClearIdentityLookupsParameter
            {
                OFF_Id = OFF_Id,
                ACD_Id = ACD_Id
            }, null);

        /// <summary>
        /// fromTime is nullable, so a null start can be sent; the proxy gives null no meaning of
        /// its own.
        /// </summary>
        public List<MobileDeleteLog> GetDeleteLogsAfter(int OFF_Id, DateTime? fromTime) =>
            _callerBase.RestCall<List<MobileDeleteLog>>("/MobileMobile/GetDeleteLogsAfter/", new MobileGetDeleteLogsAfterParameter
            {
                OFF_Id = OFF_Id,
                fromTime = fromTime
            }, null);

        /// <summary>
        /// The receiver is identified only by the ADR_AddrLine1 string passed in; no other address
        /// field is sent.
        /// </summary>
        public List<string> GetPodNamesForReceiver(int OFF_Id, string ADR_AddrLine1) =>
            _callerBase.RestCall<List<string>>("/MobileMobile/GetPodNamesForReceiver/", new MobileGetPodNamesForReceiverParameter
            {
                OFF_Id = OFF_Id,
                ADR_AddrLine1 = ADR_AddrLine1
            }, null);

        public bool GetSkipApprovalForChangesForServiceType(int OFF_Id, int SHI_Id) =>
            _callerBase.RestCall<bool>("/MobileMobile/GetSkipApprovalForChangesForServiceType/", new MobileGetSkipApprovalForChangesForServiceTypeParameter
            {
                OFF_Id = OFF_Id,
                SHI_Id = SHI_Id
            }, null);

        public int GetDeliveryIdFromShipmentId(int OFF_Id, int SHI_Id) =>
            _callerBase.RestCall<int>("/MobileMobile/GetDeliveryIdFromShipmentId/", new MobileGetDeliveryIdFromShipmentIdParameter
            {
                OFF_Id = OFF_Id,
                SHI_Id = SHI_Id
            }, null);

        /// <summary>
        /// This method and the three Verify methods after it share one shape: an office id plus one
        /// id, answered as RestCall&lt;bool&gt;.
        /// </summary>
        public bool VerifyPriceItemExists(int OFF_Id, int PIT_Id) =>
            _callerBase.RestCall<bool>("/MobileMobile/VerifyPriceItemExists/", new MobileVerifyPriceItemExistsParameter
            {
                OFF_Id = OFF_Id,
                PIT_Id = PIT_Id
            }, null);

        public bool VerifyPackageExists(int OFF_Id, int PAC_Id) =>
            _callerBase.RestCall<bool>("/MobileMobile/VerifyPackageExists/", new MobileVerifyPackageExistsParameter
            {
                OFF_Id = OFF_Id,
                PAC_Id = PAC_Id
            }, null);

        public bool VerifyDeliveryLooseItemExists(int OFF_Id, int DLB_Id) =>
            _callerBase.RestCall<bool>("/MobileMobile/VerifyDeliveryLooseItemExists/", new MobileVerifyDeliveryLooseItemExistsParameter
            {
                OFF_Id = OFF_Id,
                DLB_Id = DLB_Id
            }, null);

        public bool VerifyAddressExists(int OFF_Id, int ADR_Id) =>
            _callerBase.RestCall<bool>("/MobileMobile/VerifyAddressExists/", new MobileVerifyAddressExistsParameter
            {
                OFF_Id = OFF_Id,
                ADR_Id = ADR_Id
            }, null);

        /// <summary>
        /// The four customer codes are adjacent strings, so swapping two at a call site still
        /// compiles and sends each code under the wrong field name.
        /// </summary>
        public DataSet GetNewOrderData(int OFF_Id, string CUS_CustomerCode, string CUS_CustomerCodeSender, string CUS_CustomerCodeReceiver, string CUS_CustomerCodeDefault) =>
            _callerBase.RestCall<DataSet>("/MobileMobile/GetNewOrderData/", new MobileGetNewOrderDataParameter
            {
                OFF_Id = OFF_Id,
                CUS_CustomerCode = CUS_CustomerCode,
                CUS_CustomerCodeSender = CUS_CustomerCodeSender,
                CUS_CustomerCodeReceiver = CUS_CustomerCodeReceiver,
                CUS_CustomerCodeDefault = CUS_CustomerCodeDefault
            }, null);

        /// <summary>
        /// DME_Ids is a list of OfficeIdAndId, so each message carries its own office id besides
        /// OFF_Id. The list reference goes into the parameter object as is, together with
        /// computerName.
        /// </summary>
        public bool SetDriverMessagesHandled(int OFF_Id, List<OfficeIdAndId> DME_Ids, string computerName) =>
            _callerBase.RestCall<bool>("/MobileMobile/SetDriverMessagesHandled/", new MobileSetDriverMessagesHandledParameter
            {
                OFF_Id = OFF_Id,
                DME_Ids = DME_Ids,
                computerName = computerName
            }, null);

        /// <summary>
        /// Both times are nullable, so either can be sent as null; MNL_DataTransmitted is a plain
        /// int.
        /// </summary>
        public bool SaveNetworkDataLog(int OFF_Id, int MNL_EMP_Id, int MNL_VHC_Id, int MNL_DataTransmitted, DateTime? MNL_ConnectTime, DateTime? MNL_DisconnectTime) =>
            _callerBase.RestCall<bool>("/MobileMobile/SaveNetworkDataLog/", new MobileSaveNetworkDataLogParameter
            {
                OFF_Id = OFF_Id,
                MNL_EMP_Id = MNL_EMP_Id,
                MNL_VHC_Id = MNL_VHC_Id,
                MNL_DataTransmitted = MNL_DataTransmitted,
                MNL_ConnectTime = MNL_ConnectTime,
                MNL_DisconnectTime = MNL_DisconnectTime
            }, null);

        public ShipmentAssignment GetShipmentAssignment(int OFF_Id, int SAS_Id) =>
            _callerBase.RestCall<ShipmentAssignment>("/MobileMobile/GetShipmentAssignment/", new MobileGetShipmentAssignmentParameter
            {
                OFF_Id = OFF_Id,
                SAS_Id = SAS_Id
            }, null);

        /// <summary>
        /// Returns the created ActiveDevice model. Every string argument, password included, goes
        /// into the parameter object unchanged.
        /// </summary>
        public ActiveDevice CreateActiveDevice(int OFF_Id, int MOT_Id, string username, string password, string deviceId, string address, string address2) =>
            _callerBase.RestCall<ActiveDevice>("/MobileMobile/CreateActiveDevice/", new MobileCreateActiveDeviceParameter
            {
                OFF_Id = OFF_Id,
                MOT_Id = MOT_Id,
                username = username,
                password = password,
                deviceId = deviceId,
                address = address,
                address2 = address2
            }, null);

        /// <summary>
        /// Carries the device's id, resource ids, addresses and ACD_Active flag; version and
        /// operating-system details are sent through SetCurrentVersionForActiveDevice instead.
        /// </summary>
        public bool SaveActiveDevice(int OFF_Id, int ACD_Id, int ACD_MOT_Id, int ACD_VHC_Id, int ACD_EMP_Id, int ACD_WSE_Id, string ACD_Address, string ACD_Address2, bool ACD_Active) =>
            _callerBase.RestCall<bool>("/MobileMobile/SaveActiveDevice/", new MobileSaveActiveDeviceParameter
            {
                OFF_Id = OFF_Id,
                ACD_Id = ACD_Id,
                ACD_MOT_Id = ACD_MOT_Id,
                ACD_VHC_Id = ACD_VHC_Id,
                ACD_EMP_Id = ACD_EMP_Id,
                ACD_WSE_Id = ACD_WSE_Id,
                ACD_Address = ACD_Address,
                ACD_Address2 = ACD_Address2,
                ACD_Active = ACD_Active
            }, null);

        /// <summary>
        /// The vehicle and the employee each have their own office id (VHC_OFF_Id, EMP_OFF_Id)
        /// besides OFF_Id, so all three office ids have to be supplied.
        /// </summary>
        public List<ActiveDevice> GetActiveDevicesFromVehicleEmployee(int OFF_Id, int VHC_OFF_Id, int VHC_Id, int EMP_OFF_Id, int EMP_Id) =>
            _callerBase.RestCall<List<ActiveDevice>>("/MobileMobile/GetActiveDevicesFromVehicleEmployee/", new MobileGetActiveDevicesFromVehicleEmployeeParameter
            {
                OFF_Id = OFF_Id,
                VHC_OFF_Id = VHC_OFF_Id,
                VHC_Id = VHC_Id,
                EMP_OFF_Id = EMP_OFF_Id,
                EMP_Id = EMP_Id
            }, null);

        /// <summary>
        /// Looks up a single device by its ACD_Address string; whether an unknown address gives
        /// null depends on what RestCall returns.
        /// </summary>
        public ActiveDevice GetActiveDeviceFromAddress(int OFF_Id, string ACD_Address) =>
            _callerBase.RestCall<ActiveDevice>("/MobileMobile/GetActiveDeviceFromAddress/", new MobileGetActiveDeviceFromAddressParameter
            {
                OFF_Id = OFF_Id,
                ACD_Address = ACD_Address
            }, null);

        /// <summary>
        /// Same shape as the address lookup, but keyed by the ACD_Guid string.
        /// </summary>
        public ActiveDevice GetActiveDeviceFromGuid(int OFF_Id, string ACD_Guid) =>
            _callerBase.RestCall<ActiveDevice>("/MobileMobile/GetActiveDeviceFromGuid/", new MobileGetActiveDeviceFromGuidParameter
            {
                OFF_Id = OFF_Id,
                ACD_Guid = ACD_Guid
            }, null);

        public bool SetCurrentVersionForActiveDevice(int OFF_Id, int ACD_Id, string ACD_CurrentVersion, string ACD_OperatingSystem, string ACD_OperatingSystemVersion, string ACD_ModelInformation) =>
            _callerBase.RestCall<bool>("/MobileMobile/SetCurrentVersionForActiveDevice/", new MobileSetCurrentVersionForActiveDeviceParameter
            {
                OFF_Id = OFF_Id,
                ACD_Id = ACD_Id,
                ACD_CurrentVersion = ACD_CurrentVersion,
                ACD_OperatingSystem = ACD_OperatingSystem,
                ACD_OperatingSystemVersion = ACD_OperatingSystemVersion,
                ACD_ModelInformation = ACD_ModelInformation
            }, null);

        /// <summary>
        /// XXX_Id and the MOT_VehicleDevice flag are forwarded as given, with no check between
        /// them.
        /// </summary>
        public bool SetSecondaryResourceForActiveDevice(int OFF_Id, int ACD_Id, int XXX_Id, bool MOT_VehicleDevice) =>
            _callerBase.RestCall<bool>("/MobileMobile/SetSecondaryResourceForActiveDevice/", new MobileSetSecondaryResourceForActiveDeviceParameter
            {
                OFF_Id = OFF_Id,
                ACD_Id = ACD_Id,
                XXX_Id = XXX_Id,
                MOT_VehicleDevice = MOT_VehicleDevice
            }, null);

        /// <summary>
        /// Only the office id is sent, and the DateTime comes back from RestCall&lt;DateTime&gt;
        /// with no conversion in the proxy.
        /// </summary>
        public DateTime GetServerTime(int OFF_Id) =>
            _callerBase.RestCall<DateTime>("/MobileMobile/GetServerTime/", new MobileGetServerTimeParameter
            {
                OFF_Id = OFF_Id
            }, null);

        public DataSet GetCacheDataChangeTimes(int OFF_Id) =>
            _callerBase.RestCall<DataSet>("/MobileMobile/GetCacheDataChangeTimes/", new MobileGetCacheDataChangeTimesParameter
            {
                OFF_Id = OFF_Id
            }, null);

        /// <summary>
        /// The method name and its path both spell Messsages with three s, so renaming one without
        /// the other sends requests to a different path. secondsOld is passed through as an int.
        /// </summary>
        public List<DriverMessage> GetUnhandledDriverMesssages(int OFF_Id, string computerName, int secondsOld) =>
            _callerBase.RestCall<List<DriverMessage>>("/MobileMobile/GetUnhandledDriverMesssages/", new MobileGetUnhandledDriverMesssagesParameter
            {
                OFF_Id = OFF_Id,
                computerName = computerName,
                secondsOld = secondsOld
            }, null);

        /// <summary>
        /// MSL_VarBinary is a byte array sent alongside the text log in the same request.
        /// </summary>
        public bool LogSync(int OFF_Id, int MSL_ACD_Id, string MSL_Log, byte[] MSL_VarBinary) =>
            _callerBase.RestCall<bool>("/MobileMobile/LogSync/", new MobileLogSyncParameter
            {
                OFF_Id = OFF_Id,
                MSL_ACD_Id = MSL_ACD_Id,
                MSL_Log = MSL_Log,
                MSL_VarBinary = MSL_VarBinary
            }, null);

        /// <summary>
        /// Returns int?, so a null can reach the caller and must be handled before the value is
        /// used as an id.
        /// </summary>
        public int? GetNextIdentityId(int OFF_Id, int ACD_Id) =>
            _callerBase.RestCall<int?>("/MobileMobile/GetNextIdentityId/", new MobileGetNextIdentityIdParameter
            {
                OFF_Id = OFF_Id,
                ACD_Id = ACD_Id
            }, null);

        /// <summary>
        /// A separate request from GetNextIdentityId; nothing here makes a read followed by this
        /// write atomic.
        /// </summary>
        public bool SetNextIdentityId(int OFF_Id, int ACD_Id, int ACD_IdentityId) =>
            _callerBase.RestCall<bool>("/MobileMobile/SetNextIdentityId/", new MobileSetNextIdentityIdParameter
            {
                OFF_Id = OFF_Id,
                ACD_Id = ACD_Id,
                ACD_IdentityId = ACD_IdentityId
            }, null);

        /// <summary>
        /// The int is RestCall&lt;int&gt;'s result for the given employee and PLI_Id, with no
        /// further processing.
        /// </summary>
        public int GetPriceVehicleTypeForEmployee(int OFF_Id, int EMP_Id, int PLI_Id) =>
            _callerBase.RestCall<int>("/MobileMobile/GetPriceVehicleTypeForEmployee/", new MobileGetPriceVehicleTypeForEmployeeParameter
            {
                OFF_Id = OFF_Id,
                EMP_Id = EMP_Id,
                PLI_Id = PLI_Id
            }, null);
    }
}
