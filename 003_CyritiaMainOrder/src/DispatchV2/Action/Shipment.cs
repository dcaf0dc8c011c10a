/*
 * Static wrappers forward shipment and delivery actions to a dispatching shipments data source
 * that the server proxy factory creates once. Most of them pass the returned container to the
 * inherited UpdateResult and return its outcome. Overloads with fewer parameters fill the rest
 * with zeros, nulls or false and delegate to one fuller overload, so defaults are set in the short
 * overloads. The resource check and the two status getters return the source's value directly. The
 * freight bill scan registrations call UpdateResult and then return the ids of the created scans.
 */
using System;
using System.Collections.Generic;
using Cyritia.Main.Utility;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Dispatch;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.ServerProxy;
using Cyritia.Main.ServerProxy.Interfaces.Dispatching;

namespace Cyritia.Main.Order.DispatchV2.Action
{
    public class Shipment : Messaging
    {
        /// <summary>
        /// Both sources are created once, when the class is first initialized, and every call
        /// shares them.
        /// </summary>
        static readonly IShipments _shipmentsDataSource = ServerProxyFactory.CreateDispatchingShipmentsObject();
        static readonly IWorkingSessions _workingSessionsDataSource = ServerProxyFactory.CreateDispatchingWorkingSessionsObject();

        /// <summary>
        /// increaseUpdateCounter defaults to true and goes unchanged to the source's
        /// GetSingleDelivery; the delivery container it returns is handed to UpdateResult.
        /// </summary>
        public static bool UpdateDelivery(int OFF_Id, int DEL_Id, bool increaseUpdateCounter = true)
        {
            return UpdateResult(_shipmentsDataSource.GetSingleDelivery(OFF_Id, DEL_Id, increaseUpdateCounter));
        }
        /// <summary>
        /// Looks the delivery up through a shipment id instead of a delivery id, and has no update
        /// counter option.
        /// </summary>
        public static bool UpdateDeliveryByShipmentId(int OFF_Id, int SHI_Id)
        {
            return UpdateResult(_shipmentsDataSource.GetSingleDeliveryByShipmentId(OFF_Id, SHI_Id));
        }

        public static bool UpdateToNextStatus(int OFF_Id, int SHI_Id, int OFF_Id_Resource, int EMP_Id, int VHC_Id, int WSE_Id, int SCO_Id, int ROU_OFF_Id, int ROU_Id, int USR_Id, bool? sendPushMessage, int STS_Id_Local)
        {
            var result = _shipmentsDataSource.UpdateToNextStatus(OFF_Id, SHI_Id, OFF_Id_Resource, EMP_Id, VHC_Id, WSE_Id, SCO_Id, ROU_OFF_Id, ROU_Id, USR_Id, sendPushMessage, STS_Id_Local);
            // Success needs UpdateResult to succeed, a non-null result and an empty ValidationIssues
            // list. A result with issues still goes through UpdateResult first.
            return UpdateResult( result ) && result != null && result.ValidationIssues.Count == 0;
        }
        /// <summary>
        /// Makes the same source call as UpdateToNextStatus but discards UpdateResult's outcome and
        /// returns the container itself, so the caller can inspect its ValidationIssues.
        /// </summary>
        public static DataContainer UpdateToNextStatusData(int OFF_Id, int SHI_Id, int OFF_Id_Resource, int EMP_Id, int  VHC_Id, int WSE_Id, int SCO_Id, int ROU_OFF_Id, int ROU_Id, int USR_Id, bool? sendPushMessage, int STS_Id_Local)
        { 
            var result = _shipmentsDataSource.UpdateToNextStatus(OFF_Id, SHI_Id, OFF_Id_Resource, EMP_Id, VHC_Id, WSE_Id, SCO_Id, ROU_OFF_Id, ROU_Id, USR_Id, sendPushMessage, STS_Id_Local);
            UpdateResult( result );
            return result;
        }

        public static bool UpdateToPreviousStatus(int OFF_Id, int SHI_Id, int OFF_Id_Resource, int EMP_Id, int VHC_Id, int WSE_Id, int SCO_Id, int ROU_OFF_Id, int ROU_Id, int USR_Id, bool? sendPushMessage, int STS_Id_Local)
        {
            var result = _shipmentsDataSource.UpdateToPreviousStatus(OFF_Id, SHI_Id, OFF_Id_Resource, EMP_Id, VHC_Id, WSE_Id, SCO_Id, ROU_OFF_Id, ROU_Id, USR_Id, sendPushMessage, STS_Id_Local);
            // Counts as success only when UpdateResult succeeds and the source reports no
            // validation issues.
            return UpdateResult( result ) && result.ValidationIssues.Count == 0;
        }

        /// <summary>
        /// keepResource is forwarded unchanged; unlike the next and previous status moves, no
        /// resource or route ids are taken here.
        /// </summary>
        public static bool UpdateToFirstStatus(int OFF_Id, int SHI_Id, int USR_Id, bool keepResource, bool? sendPushMessage)
        {
            return UpdateResult(_shipmentsDataSource.UpdateToFirstStatus(OFF_Id, SHI_Id, USR_Id, keepResource, sendPushMessage));
        }

        /// <summary>
        /// Delegates to the full overload with ValidateDriver set to false and keeps the caller's
        /// SyncResponse.
        /// </summary>
        public static bool Update(int OFF_Id, int SHI_Id, int STS_Id, int OFF_Id_Resource, int EMP_Id, int VHC_Id, int WSE_Id, int SCO_Id, int ROU_OFF_Id, int ROU_Id, int USR_Id, bool SyncResponse, bool resourceAssignment, bool? sendPushMessage, bool routeOptimizationAction)
        {
            return Update( OFF_Id, SHI_Id, STS_Id, OFF_Id_Resource, EMP_Id, VHC_Id, WSE_Id, SCO_Id, ROU_OFF_Id, ROU_Id, USR_Id, SyncResponse, false, resourceAssignment, sendPushMessage, routeOptimizationAction );
        }

		/// <summary>
		/// Shortest Update overload: SyncResponse and ValidateDriver are both sent as false.
		/// </summary>
		public static bool Update(int OFF_Id, int SHI_Id, int STS_Id, int OFF_Id_Resource, int EMP_Id, int VHC_Id, int WSE_Id, int SCO_Id, int ROU_OFF_Id, int ROU_Id, int USR_Id, bool resourceAssignment, bool? sendPushMessage, bool routeOptimizationAction)
		{
			return Update(OFF_Id, SHI_Id, STS_Id, OFF_Id_Resource, EMP_Id, VHC_Id, WSE_Id, SCO_Id, ROU_OFF_Id, ROU_Id, USR_Id, false, false, resourceAssignment, sendPushMessage, routeOptimizationAction);
		}

		public static bool Update(int OFF_Id, int SHI_Id, int STS_Id, int OFF_Id_Resource, int EMP_Id, int VHC_Id, int WSE_Id, int SCO_Id, int ROU_OFF_Id, int ROU_Id, int USR_Id, bool SyncResponse, bool ValidateDriver, bool resourceAssignment, bool? sendPushMessage, bool routeOptimizationAction)
        {
            // The source's Update takes three more arguments than this method receives, and they
            // are always sent here as false, null and null.
            return UpdateResult(_shipmentsDataSource.Update(OFF_Id, SHI_Id, STS_Id, OFF_Id_Resource, EMP_Id, VHC_Id, WSE_Id, SCO_Id, ROU_OFF_Id, ROU_Id, USR_Id, SyncResponse, ValidateDriver, resourceAssignment, false, null, null, sendPushMessage, routeOptimizationAction));
        }

        /// <summary>
        /// The consignment is identified by delivery id and the child by shipment id; both go to
        /// the source together with the status and the user.
        /// </summary>
        public static bool UpdateConsignmentParent(int OFF_Id, int DEL_Id_Consignment, int SHI_Id_Child, int STS_Id, int USR_Id)
        {
            return UpdateResult(_shipmentsDataSource.UpdateConsignmentParent(OFF_Id, DEL_Id_Consignment, SHI_Id_Child, STS_Id, USR_Id));
        }

        /// <summary>
        /// clearIfSame is forwarded as is; how a matching trailer is handled is left to the source.
        /// </summary>
        public static bool UpdateTrailer(int OFF_Id, int SHI_Id, int OFF_Id_Resource, int VHC_Id_Trailer, bool clearIfSame)
        {
            return UpdateResult(_shipmentsDataSource.UpdateTrailer(OFF_Id, SHI_Id, OFF_Id_Resource, VHC_Id_Trailer, clearIfSame));
        }
        /// <summary>
        /// Moves a shipment one status forward with no resource: every resource and route id is
        /// sent as 0, and the validation issue check of UpdateToNextStatus still applies.
        /// </summary>
        public static bool SetStatusToNext(int OFF_Id, int SHI_Id, int USR_Id, bool? sendPushMessage, int STS_Id_Local)
        {
            return UpdateToNextStatus(OFF_Id, SHI_Id, 0, 0, 0, 0, 0, 0, 0, USR_Id, sendPushMessage, STS_Id_Local);
        }
        /// <summary>
        /// Mirror of SetStatusToNext in the other direction, with all resource and route ids sent
        /// as 0.
        /// </summary>
        public static bool SetStatusToPrevious(int OFF_Id, int SHI_Id, int USR_Id, bool? sendPushMessage, int STS_Id_Local)
        {
            return UpdateToPreviousStatus(OFF_Id, SHI_Id, 0, 0, 0, 0, 0, 0, 0, USR_Id, sendPushMessage, STS_Id_Local);
        }

        /// <summary>
        /// Sends 0 for all seven resource and route ids and false for ValidateDriver. The public
        /// overloads take sendPushMessage before the two log times, but the full overload takes the
        /// times first, so the arguments are reordered on the way.
        /// </summary>
        public static bool SetStatus(int OFF_Id, int SHI_Id, int STS_Id, int USR_Id
            , bool SyncResponse, bool resourceAssignment, bool? sendPushMessage, bool routeOptimizationAction
            , DateTime? SHI_LogPickupTime = null, DateTime? SHI_LogDeliveryTime = null
            )
        {
            return SetStatus(OFF_Id, SHI_Id, STS_Id, USR_Id
                , 0, 0, 0, 0, 0, 0, 0
                , SyncResponse, false, resourceAssignment, SHI_LogPickupTime, SHI_LogDeliveryTime, sendPushMessage, routeOptimizationAction);
        }
        /// <summary>
        /// Same as the overload above, but keeps the caller's resource and route ids.
        /// </summary>
        public static bool SetStatus(int OFF_Id, int SHI_Id, int STS_Id, int USR_Id
            , int OFF_Id_Resource, int EMP_Id, int VHC_Id, int WSE_Id, int SCO_Id, int ROU_OFF_Id, int ROU_Id
            , bool SyncResponse, bool resourceAssignment, bool? sendPushMessage, bool routeOptimizationAction
            , DateTime? SHI_LogPickupTime = null, DateTime? SHI_LogDeliveryTime = null
            )
        {
            return SetStatus(OFF_Id, SHI_Id, STS_Id, USR_Id
                , OFF_Id_Resource, EMP_Id, VHC_Id, WSE_Id, SCO_Id, ROU_OFF_Id, ROU_Id
                , SyncResponse, false, resourceAssignment, SHI_LogPickupTime, SHI_LogDeliveryTime, sendPushMessage, routeOptimizationAction);
        }

		/// <summary>
		/// For callers with no sync flag: SyncResponse and ValidateDriver are false and every id is
		/// 0. Here the two log times are required parameters, not optional ones.
		/// </summary>
		public static bool SetStatus(int OFF_Id, int SHI_Id, int STS_Id, int USR_Id
			, bool resourceAssignment, DateTime? SHI_LogPickupTime, DateTime? SHI_LogDeliveryTime, bool? sendPushMessage, bool routeOptimizationAction)
		{
			return SetStatus(OFF_Id, SHI_Id, STS_Id, USR_Id
				, 0, 0, 0, 0, 0, 0, 0, false, false, resourceAssignment, SHI_LogPickupTime, SHI_LogDeliveryTime, sendPushMessage, routeOptimizationAction);
		}
		/// <summary>
		/// Every SetStatus overload ends here, and only this one lets a caller set ValidateDriver.
		/// </summary>
		public static bool SetStatus(int OFF_Id, int SHI_Id, int STS_Id, int USR_Id
			, int OFF_Id_Resource, int EMP_Id, int VHC_Id, int WSE_Id, int SCO_Id, int ROU_OFF_Id, int ROU_Id
			, bool SyncResponse, bool ValidateDriver, bool resourceAssignment, DateTime? SHI_LogPickupTime, DateTime? SHI_LogDeliveryTime, bool? sendPushMessage, bool routeOptimizationAction)
		{
			return UpdateResult(_shipmentsDataSource.SetStatus(OFF_Id, SHI_Id, STS_Id, USR_Id
				, OFF_Id_Resource, EMP_Id, VHC_Id, WSE_Id, SCO_Id, ROU_OFF_Id, ROU_Id, SyncResponse, ValidateDriver, resourceAssignment, SHI_LogPickupTime, SHI_LogDeliveryTime, sendPushMessage, routeOptimizationAction));
		}

		/// <summary>
		/// A null SHI_LogDeliveryTime is forwarded as null, with no substitute time filled in here.
		/// </summary>
		public static bool SetStatusToFinal(int OFF_Id, int SHI_Id, int USR_Id, bool? sendPushMessage, DateTime? SHI_LogDeliveryTime)
        {
            return UpdateResult(_shipmentsDataSource.SetStatusToFinal(OFF_Id, SHI_Id, USR_Id, sendPushMessage, SHI_LogDeliveryTime));
        }

        public static bool SetStatusToPickup(int OFF_Id, int SHI_Id, int USR_Id, bool? sendPushMessage, DateTime? SHI_LogPickupTime)
        {
            return UpdateResult(_shipmentsDataSource.SetStatusToPickup(OFF_Id, SHI_Id, USR_Id, sendPushMessage, SHI_LogPickupTime));
        }

        /// <summary>
        /// Same name as the overload above but calls SetStatusToPickupWithResource, carrying
        /// OFF_Id_Resource, EMP_Id, VHC_Id and SCO_Id but no WSE_Id or route ids.
        /// </summary>
        public static bool SetStatusToPickup(int OFF_Id, int SHI_Id, int OFF_Id_Resource, int EMP_Id, int  VHC_Id, int SCO_Id, int USR_Id, bool? sendPushMessage, DateTime? SHI_LogPickupTime)
        {
            return UpdateResult(_shipmentsDataSource.SetStatusToPickupWithResource(OFF_Id, SHI_Id, OFF_Id_Resource, EMP_Id, VHC_Id, SCO_Id, USR_Id, sendPushMessage, SHI_LogPickupTime));
        }

        public static bool SetStatusToDelivery(int OFF_Id, int SHI_Id, int USR_Id, bool? sendPushMessage, DateTime? SHI_LogDeliveryTime)
        {
            return UpdateResult(_shipmentsDataSource.SetStatusToDelivery(OFF_Id, SHI_Id, USR_Id, sendPushMessage, SHI_LogDeliveryTime));
        }

        /// <summary>
        /// Like the pickup overload with resources, this one calls the WithResource variant and
        /// carries no WSE_Id or route ids.
        /// </summary>
        public static bool SetStatusToDelivery(int OFF_Id, int SHI_Id, int OFF_Id_Resource, int EMP_Id, int  VHC_Id, int SCO_Id, int USR_Id, bool? sendPushMessage, DateTime? SHI_LogDeliveryTime)
        {
            return UpdateResult(_shipmentsDataSource.SetStatusToDeliveryWithResource( OFF_Id, SHI_Id, OFF_Id_Resource, EMP_Id, VHC_Id, SCO_Id, USR_Id, sendPushMessage, SHI_LogDeliveryTime));
        }

        /// <summary>
        /// SSS_Id is forwarded as a plain int, with no range check here.
        /// </summary>
        public static bool SetSyncStatus(int OFF_Id, int SHI_Id, int SSS_Id, int USR_Id)
        {
            return UpdateResult(_shipmentsDataSource.SetSyncStatus(OFF_Id, SHI_Id, SSS_Id, USR_Id));
        }

        /// <summary>
        /// Sets the shipment's driver message status to Read. Accept and Reject below differ only
        /// in the status value, and SetDriverMessage takes any value from the caller.
        /// </summary>
        public static bool MessageDelivered(int OFF_Id, int SHI_Id, int USR_Id)
        {
            return UpdateResult(_shipmentsDataSource.SetDriverMessageStatus(OFF_Id, SHI_Id, DMS_DriverMessageStatus.Read, USR_Id));
        }

        public static bool Accept(int OFF_Id, int SHI_Id, int USR_Id)
        {
            return UpdateResult(_shipmentsDataSource.SetDriverMessageStatus(OFF_Id, SHI_Id, DMS_DriverMessageStatus.Accepted, USR_Id));
        }

        public static bool Reject(int OFF_Id, int SHI_Id, int USR_Id)
        {
            return UpdateResult(_shipmentsDataSource.SetDriverMessageStatus(OFF_Id, SHI_Id, DMS_DriverMessageStatus.Rejected, USR_Id));
        }

        public static bool SetDriverMessage(int OFF_Id, int SHI_Id, DMS_DriverMessageStatus DMS_Id, int USR_Id)
        {
            return UpdateResult(_shipmentsDataSource.SetDriverMessageStatus(OFF_Id, SHI_Id, DMS_Id, USR_Id));
        }

        /// <summary>
        /// Takes employee and vehicle ids but, unlike the assignment check below, no resource
        /// office id.
        /// </summary>
        public static bool SetRevokeConfirmed(int OFF_Id, int SHI_Id, int EMP_Id, int VHC_Id)
        {
            return UpdateResult(_shipmentsDataSource.SetRevokeConfirmed(OFF_Id, SHI_Id, EMP_Id, VHC_Id));
        }

        /// <summary>
        /// Returns the source's bool directly and never calls UpdateResult.
        /// </summary>
        public static bool CheckAssignedToResource(int OFF_Id, int SHI_Id, int OFF_Id_Resource, int EMP_Id, int VHC_Id, int WSE_Id, int SCO_Id)
        {
            return _shipmentsDataSource.CheckAssignedToResource(OFF_Id, SHI_Id, OFF_Id_Resource, EMP_Id, VHC_Id, WSE_Id, SCO_Id);
        }

        /// <summary>
        /// oldREG_Ids is attached to the returned container before UpdateResult sees it, so
        /// UpdateResult gets the old ids together with the server's result; when the caller omits
        /// them the field is set to null.
        /// </summary>
        public static bool UpdateDispatchWindowDelivery(int OFF_Id, int DEL_Id, bool reactivate, List<int> oldREG_Ids = null)
        {
            DataContainer dataContainer = _shipmentsDataSource.UpdateDispatchWindowDelivery(OFF_Id, DEL_Id, reactivate);
            dataContainer.oldREG_Ids = oldREG_Ids;
            return UpdateResult(dataContainer);
        }
        /// <summary>
        /// The whole parameter list goes to the source in one call and produces one result for
        /// UpdateResult.
        /// </summary>
        public static bool UpdateAddressIndicies( List<AddressIndiciesParameters> parameters) {
            return UpdateResult(_shipmentsDataSource.UpdateAddressIndicies(parameters));
        }

        public static bool SetContainer(int OFF_Id, int SHI_Id, int CON_Id)
        {
            return UpdateResult(_shipmentsDataSource.SetContainer(OFF_Id, SHI_Id, CON_Id));
        }

        public static bool ClearContainer(int OFF_Id, int SHI_Id)
        {
            return UpdateResult(_shipmentsDataSource.ClearContainer(OFF_Id, SHI_Id));
        }

        public static bool CalculateShipmentCost(int OFF_Id, int SHI_Id)
        {
            return UpdateResult(_shipmentsDataSource.CalculateShipmentCost(OFF_Id, SHI_Id));
        }

        public static bool CalculatePriceAddServiceCost(int OFF_Id, int PAS_Id)
        {
            return UpdateResult(_shipmentsDataSource.CalculatePriceAddServiceCost(OFF_Id, PAS_Id));
        }

        public static bool UpdateProblem(int OFF_Id, int SHI_Id, bool SHI_Problem)
        {
            return UpdateResult(_shipmentsDataSource.UpdateProblem(OFF_Id, SHI_Id, SHI_Problem));
        }

        //================== SAVE MESSAGE  ==================
        public static bool SaveMessage(
            int OFF_Id, int DEL_Id, string DEL_Text,
            DispatchViewModel.MessageDisplayTypes type)
        {
            // The display type enum is sent as its int value. Messaging.UpdateResult is the same
            // inherited method that the unqualified calls elsewhere in this class reach.
            return Messaging.UpdateResult(
                    _shipmentsDataSource.SaveMessage(OFF_Id, DEL_Id, DEL_Text, (int)type)
                );
        }

        /// <summary>
        /// One source call covers the whole suggestion list.
        /// </summary>
        public static bool SetResourceSuggestion(List<ResourceSuggestionParameters> parameters)
        {
            return UpdateResult(_shipmentsDataSource.SetResourceSuggestion(parameters));
        }

        /// <summary>
        /// Both status getters return the source's int without UpdateResult, and the source decides
        /// what each value means.
        /// </summary>
        public static int GetAssignStatusForShipment(int OFF_Id, int SHI_Id)
        {
            return _shipmentsDataSource.GetAssignStatusForShipment(OFF_Id, SHI_Id);
        }

        public static int GetPickupStatusForShipment(int OFF_Id, int SHI_Id)
        {
            return _shipmentsDataSource.GetPickupStatusForShipment(OFF_Id, SHI_Id);
        }

        /// <summary>
        /// Sets both late flags in one call; the two methods below each pass only one of them.
        /// </summary>
        public static bool SetLatePickupDeliveryFlags(int OFF_Id, int SHI_Id, bool SHI_LatePickupCleared, bool SHI_LateDeliveryCleared)
        {
            return UpdateResult(_shipmentsDataSource.SetLatePickupDeliveryFlags(OFF_Id, SHI_Id, SHI_LatePickupCleared, SHI_LateDeliveryCleared));
        }

        public static bool SetLatePickupFlag(int OFF_Id, int SHI_Id, bool SHI_LatePickupCleared)
        {
            return UpdateResult(_shipmentsDataSource.SetLatePickupFlag(OFF_Id, SHI_Id, SHI_LatePickupCleared));
        }

        public static bool SetLateDeliveryFlag(int OFF_Id, int SHI_Id, bool SHI_LateDeliveryCleared)
        {
            return UpdateResult(_shipmentsDataSource.SetLateDeliveryFlag(OFF_Id, SHI_Id, SHI_LateDeliveryCleared));
        }

        /// <summary>
        /// Registers a scan that is not a proof of delivery, with pod passed as false. The source
        /// expects pod and undo before PSY_Id, so the full overload reorders them.
        /// </summary>
        public static List<int> RegisterFreightBillScan(int OFF_Id, int DEL_Id, int HUB_Id, int USR_Id, int OFF_Id_Resource, int EMP_Id, int VHC_Id, int SCO_Id, PSY_PackageScanType PSY_Id, bool undo, DateTime? scanTime, decimal? FBS_Latitude, decimal? FBS_Longitude, string FBS_Comment, string FBS_Routes, int? FBS_BatchId)
        {
            return RegisterFreightBillScan(OFF_Id, DEL_Id, HUB_Id, USR_Id, OFF_Id_Resource, EMP_Id, VHC_Id, SCO_Id, PSY_Id, false, undo, scanTime, FBS_Latitude, FBS_Longitude, FBS_Comment, FBS_Routes, FBS_BatchId);
        }

        public static List<int> RegisterFreightBillScan(int OFF_Id, int DEL_Id, int HUB_Id, int USR_Id, int OFF_Id_Resource, int EMP_Id, int VHC_Id, int SCO_Id, PSY_PackageScanType PSY_Id, bool pod, bool undo, DateTime? scanTime, decimal? FBS_Latitude, decimal? FBS_Longitude, string FBS_Comment, string FBS_Routes, int? FBS_BatchId)
        {
            var FreightBillScanIds = new List<int>();
            var scans = _shipmentsDataSource.RegisterFreightBillScan(OFF_Id, DEL_Id, HUB_Id, USR_Id, OFF_Id_Resource, EMP_Id, VHC_Id, SCO_Id, pod, undo, PSY_Id, scanTime,
               FBS_Latitude, FBS_Longitude, FBS_Comment, FBS_Routes, FBS_BatchId);
            // UpdateResult runs before the ids are collected, and its outcome does not affect the
            // returned list.
            UpdateResult(scans);
            // Ids are flattened in stub order and then scan order: two stubs holding scans 10, 11
            // and then 12 give the list 10, 11, 12.
            foreach(var scanningStub in scans.DeliveryScanningStubs)
            {
                foreach(var scan in scanningStub.FreightBillScans)
                {
                    FreightBillScanIds.Add(scan.FBS_Id);
                }
            }
            return FreightBillScanIds;
        }

        public static List<int> RegisterFloorCheckFreightBillScan(int OFF_Id, int DEL_Id, int HUB_Id, int USR_Id, int OFF_Id_Resource, int EMP_Id, int VHC_Id, int SCO_Id, PSY_PackageScanType PSY_Id, DateTime? scanTime)
        {
            var FreightBillScanIds = new List<int>();
            var scans = _shipmentsDataSource.RegisterFloorCheckFreightBillScan(OFF_Id, DEL_Id, HUB_Id, USR_Id, OFF_Id_Resource, EMP_Id, VHC_Id, SCO_Id, PSY_Id, scanTime);
            UpdateResult(scans);
            // A null floor check scan list yields an empty id list instead of an exception.
            if(scans.FloorCheckFreightBillScans != null)
            {
                foreach(var scan in scans.FloorCheckFreightBillScans)
                {
                    FreightBillScanIds.Add(scan.FBS_Id);
                }
            }
            return FreightBillScanIds;
        }

        /// <summary>
        /// Any exception from the source or from UpdateResult is logged and turned into false.
        /// </summary>
        public static bool RemoveAllFromConsignment(int OFF_Id, int DEL_Id_Consignment)
        {
            try
            {
                return UpdateResult(_shipmentsDataSource.RemoveAllFromConsignment(OFF_Id, DEL_Id_Consignment));
            }
            catch (Exception e)
            {
                Util.LogError(e);
                return false;
            }
        }

        public static bool RemoveFromConsignment(int OFF_Id, int SHI_Id)
		{
            try
            {
                // Nothing the source returns is used and UpdateResult is not called, so the result
                // is true unless the call throws.
                _shipmentsDataSource.RemoveFromConsignment(OFF_Id, SHI_Id);
                return true;
            } catch (Exception e)
            {
                Util.LogError(e);
                return false;
            }
		}

        /// <summary>
        /// Returns true whenever the call completes; an exception from the source is not caught
        /// here and reaches the caller.
        /// </summary>
        public static bool CalculatePriceItemCost(int OFF_Id, int PIT_Id)
        {
            _shipmentsDataSource.CalculatePriceItemCost(OFF_Id, PIT_Id);
            return true;
        }

        /// <summary>
        /// The four sent flags go to the source in this order: date selection, info, time window,
        /// ETA.
        /// </summary>
        public static bool SetHomeDeliveryMessageSentDateTime(int OFF_Id, int DEL_Id, int USR_Id, bool dateSelectionMessageSent, bool infoMessageSent, bool timeWindowMessageSent, bool etaMessageSent)
        {
            return UpdateResult(_shipmentsDataSource.SetHomeDeliveryMessageSentDateTime(OFF_Id, DEL_Id, USR_Id, dateSelectionMessageSent, infoMessageSent, timeWindowMessageSent, etaMessageSent));
        }

        public static bool SetAllowDeliveryNotHome(int OFF_Id, int DEL_Id, int USR_Id, bool DEL_AllowDeliveryNotHome)
        {
            return UpdateResult(_shipmentsDataSource.SetAllowDeliveryNotHome(OFF_Id, DEL_Id, USR_Id, DEL_AllowDeliveryNotHome));
        }
    }
}
