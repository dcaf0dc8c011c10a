/*
 * Declares the dispatch operations that run against shipments and deliveries. Almost all of them
 * are addressed by OFF_Id together with a SHI_Id or a DEL_Id, and most return a bool. The
 * interface holds no state and fixes only signatures, so any required call order belongs to
 * whatever implements it. Several members come as overload families (SetStatus, Update,
 * RegisterFreightBillScan, SetStatusToPickup, SetStatusToDelivery) that differ by which resource
 * ids, flags and log times they take. The long runs of int and bool parameters mean a swapped
 * argument still compiles, so check each position against the overload actually chosen.
 */
using System;
using System.Collections.Generic;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Dispatch;
using Cyritia.Main.Model.Tables;

namespace Cyritia.Main.Order.DispatchV2.Action
{
    public interface IShipmentAction
    {
        /// <summary>
        /// Accept and Reject share the same OFF_Id, SHI_Id, USR_Id shape and return type, so a call
        /// with the wrong name compiles unchanged.
        /// </summary>
        bool Accept(
            int OFF_Id,
            int SHI_Id,
            int USR_Id);

        /// <summary>
        /// Takes the resource ids OFF_Id_Resource, EMP_Id, VHC_Id, WSE_Id and SCO_Id in the same
        /// order that SetStatus and Update use, so the same values can be passed straight through.
        /// </summary>
        bool CheckAssignedToResource(
            int OFF_Id,
            int SHI_Id,
            int OFF_Id_Resource,
            int EMP_Id,
            int VHC_Id,
            int WSE_Id,
            int SCO_Id);

        bool ClearContainer(
            int OFF_Id,
            int SHI_Id);

        /// <summary>
        /// This and GetPickupStatusForShipment return a bare int rather than a bool, and nothing in
        /// this contract fixes what the numbers mean.
        /// </summary>
        int GetAssignStatusForShipment(
            int OFF_Id,
            int SHI_Id);

        int GetPickupStatusForShipment(
            int OFF_Id,
            int SHI_Id);

        bool MessageDelivered(
            int OFF_Id,
            int SHI_Id,
            int USR_Id);

        /// <summary>
        /// Keyed by DEL_Id and HUB_Id rather than a SHI_Id. Unlike RegisterFreightBillScan it has
        /// no undo flag, no coordinates, no comment, no routes and no batch id, though it still
        /// returns a List&lt;int&gt;.
        /// </summary>
        List<int> RegisterFloorCheckFreightBillScan(
            int OFF_Id,
            int DEL_Id,
            int HUB_Id,
            int USR_Id,
            int OFF_Id_Resource,
            int EMP_Id,
            int VHC_Id,
            int SCO_Id,
            PSY_PackageScanType PSY_Id,
            DateTime? scanTime);

        /// <summary>
        /// The two RegisterFreightBillScan overloads differ only by this bool pod, placed just
        /// before undo. A 17-argument call binds here and a 16-argument call binds to the other
        /// overload. Because pod and undo are adjacent bools, passing them in the wrong order
        /// compiles silently. scanTime, FBS_Latitude, FBS_Longitude and FBS_BatchId are nullable,
        /// so a scan can be registered without them.
        /// </summary>
        List<int> RegisterFreightBillScan(
            int OFF_Id,
            int DEL_Id,
            int HUB_Id,
            int USR_Id,
            int OFF_Id_Resource,
            int EMP_Id,
            int VHC_Id,
            int SCO_Id,
            PSY_PackageScanType PSY_Id,
            bool pod,
            bool undo,
            DateTime? scanTime,
            decimal? FBS_Latitude,
            decimal? FBS_Longitude,
            string FBS_Comment,
            string FBS_Routes,
            int? FBS_BatchId);

        List<int> RegisterFreightBillScan(
            int OFF_Id,
            int DEL_Id,
            int HUB_Id,
            int USR_Id,
            int OFF_Id_Resource,
            int EMP_Id,
            int VHC_Id,
            int SCO_Id,
            PSY_PackageScanType PSY_Id,
            bool undo,
            DateTime? scanTime,
            decimal? FBS_Latitude,
            decimal? FBS_Longitude,
            string FBS_Comment,
            string FBS_Routes,
            int? FBS_BatchId);

        bool Reject(
            int OFF_Id,
            int SHI_Id,
            int USR_Id);

        /// <summary>
        /// Takes DEL_Id_Consignment, whereas RemoveFromConsignment below takes a single SHI_Id.
        /// </summary>
        bool RemoveAllFromConsignment(
            int OFF_Id,
            int DEL_Id_Consignment,
            int USR_Id);

        /// <summary>
        /// overrideReset defaults to false. A default declared on an interface applies only when
        /// the call is made through an IShipmentAction reference; a call through the implementing
        /// class uses that class's own default, so keep the two equal.
        /// </summary>
        bool RemoveFromConsignment(
            int OFF_Id,
            int SHI_Id,
            int USR_Id,
            bool overrideReset = false);

        /// <summary>
        /// The message kind is the nested DispatchViewModel.MessageDisplayTypes, which ties this
        /// action contract to that view-model type.
        /// </summary>
        bool SaveMessage(
            int OFF_Id,
            int DEL_Id,
            string DEL_Text,
            DispatchViewModel.MessageDisplayTypes type);

        bool SetAllowDeliveryNotHome(
            int OFF_Id,
            int DEL_Id,
            int USR_Id,
            bool DEL_AllowDeliveryNotHome);

        bool SetContainer(
            int OFF_Id,
            int SHI_Id,
            int CON_Id);

        bool SetDriverMessage(
            int OFF_Id,
            int SHI_Id,
            DMS_DriverMessageStatus DMS_Id,
            int USR_Id);

        /// <summary>
        /// The four bools are same-typed parameters in a fixed order: date selection, info, time
        /// window, then ETA. Swapping any two of them compiles without error.
        /// </summary>
        bool SetHomeDeliveryMessageSentDateTime(
            int OFF_Id,
            int DEL_Id,
            int USR_Id,
            bool dateSelectionMessageSent,
            bool infoMessageSent,
            bool timeWindowMessageSent,
            bool etaMessageSent);

        bool SetLateDeliveryFlag(
            int OFF_Id,
            int SHI_Id,
            bool SHI_LateDeliveryCleared);

        /// <summary>
        /// Sets both flags in one call, pickup first and delivery second, where SetLateDeliveryFlag
        /// and SetLatePickupFlag each take one.
        /// </summary>
        bool SetLatePickupDeliveryFlags(
            int OFF_Id,
            int SHI_Id,
            bool SHI_LatePickupCleared,
            bool SHI_LateDeliveryCleared);

        bool SetLatePickupFlag(
            int OFF_Id,
            int SHI_Id,
            bool SHI_LatePickupCleared);

        /// <summary>
        /// This method, UpdateAddressIndicies and UpdateDispatchWindowDeliveries take a list of
        /// parameter objects instead of scalar ids, and each returns one bool for the whole list.
        /// </summary>
        bool SetResourceSuggestion(
            List<ResourceSuggestionParameters> parameters);

        bool SetRevokeConfirmed(
            int OFF_Id,
            int SHI_Id,
            int EMP_Id,
            int VHC_Id);

        /// <summary>
        /// There are four SetStatus overloads. This one and the one taking callingSource without
        /// ValidateDriver put both log times last as optional nulls. The other two require the log
        /// times in the middle, before sendPushMessage. So a call that leaves the times out can
        /// bind only to one of the optional-time forms.
        /// </summary>
        bool SetStatus(
            int OFF_Id,
            int SHI_Id,
            int STS_Id,
            int USR_Id,
            bool SyncResponse,
            bool resourceAssignment,
            bool? sendPushMessage,
            bool routeOptimizationAction,
            DateTime? SHI_LogPickupTime = null,
            DateTime? SHI_LogDeliveryTime = null);

        /// <summary>
        /// Drops SyncResponse and puts resourceAssignment right after USR_Id. It stays distinct
        /// from the previous overload because its sixth parameter is a DateTime? where that one has
        /// a bool.
        /// </summary>
        bool SetStatus(
            int OFF_Id,
            int SHI_Id,
            int STS_Id,
            int USR_Id,
            bool resourceAssignment,
            DateTime? SHI_LogPickupTime,
            DateTime? SHI_LogDeliveryTime,
            bool? sendPushMessage,
            bool routeOptimizationAction);

        /// <summary>
        /// The only SetStatus overload that takes ValidateDriver. It sits between SyncResponse and
        /// resourceAssignment, so moving a call to or from this overload shifts which bool lands
        /// where.
        /// </summary>
        bool SetStatus(
            int OFF_Id,
            int SHI_Id,
            int STS_Id,
            int USR_Id,
            int OFF_Id_Resource,
            int EMP_Id,
            int VHC_Id,
            int WSE_Id,
            int SCO_Id,
            int ROU_OFF_Id,
            int ROU_Id,
            bool SyncResponse,
            bool ValidateDriver,
            bool resourceAssignment,
            DateTime? SHI_LogPickupTime,
            DateTime? SHI_LogDeliveryTime,
            bool? sendPushMessage,
            string callingSource,
            bool routeOptimizationAction);

        /// <summary>
        /// Same ids as the overload above but without ValidateDriver. The two log times are
        /// trailing optionals here, not required middle parameters.
        /// </summary>
        bool SetStatus(
            int OFF_Id,
            int SHI_Id,
            int STS_Id,
            int USR_Id,
            int OFF_Id_Resource,
            int EMP_Id,
            int VHC_Id,
            int WSE_Id,
            int SCO_Id,
            int ROU_OFF_Id,
            int ROU_Id,
            bool SyncResponse,
            bool resourceAssignment,
            bool? sendPushMessage,
            string callingSource,
            bool routeOptimizationAction,
            DateTime? SHI_LogPickupTime = null,
            DateTime? SHI_LogDeliveryTime = null);

        bool SetStatusToDelivery(
            int OFF_Id,
            int SHI_Id,
            int USR_Id,
            bool? sendPushMessage,
            DateTime? SHI_LogDeliveryTime);

        /// <summary>
        /// Adds OFF_Id_Resource, EMP_Id, VHC_Id and SCO_Id to the short form and moves USR_Id after
        /// them, whereas SetStatus takes USR_Id right after STS_Id. SetStatusToPickup at the
        /// matching overload follows the same layout.
        /// </summary>
        bool SetStatusToDelivery(
            int OFF_Id,
            int SHI_Id,
            int OFF_Id_Resource,
            int EMP_Id,
            int VHC_Id,
            int SCO_Id,
            int USR_Id,
            bool? sendPushMessage,
            DateTime? SHI_LogDeliveryTime);

        bool SetStatusToFinal(
            int OFF_Id,
            int SHI_Id,
            int USR_Id,
            bool? sendPushMessage,
            DateTime? SHI_LogDeliveryTime);

        /// <summary>
        /// SetStatusToNext and SetStatusToPrevious have identical signatures and take STS_Id_Local
        /// instead of a time, so picking the wrong name compiles.
        /// </summary>
        bool SetStatusToNext(
            int OFF_Id,
            int SHI_Id,
            int USR_Id,
            bool? sendPushMessage,
            int STS_Id_Local);

        bool SetStatusToPickup(
            int OFF_Id,
            int SHI_Id,
            int USR_Id,
            bool? sendPushMessage,
            DateTime? SHI_LogPickupTime);

        bool SetStatusToPickup(
            int OFF_Id,
            int SHI_Id,
            int OFF_Id_Resource,
            int EMP_Id,
            int VHC_Id,
            int SCO_Id,
            int USR_Id,
            bool? sendPushMessage,
            DateTime? SHI_LogPickupTime);

        bool SetStatusToPrevious(
            int OFF_Id,
            int SHI_Id,
            int USR_Id,
            bool? sendPushMessage,
            int STS_Id_Local);

        bool SetSyncStatus(
            int OFF_Id,
            int SHI_Id,
            int SSS_Id,
            int USR_Id);

        /// <summary>
        /// The five Update overloads differ only in which of SyncResponse, ValidateDriver and
        /// callingSource they include. Unlike SetStatus, USR_Id comes after ROU_Id here; since
        /// every one of these is an int, arguments carried over in SetStatus order still compile.
        /// </summary>
        bool Update(
            int OFF_Id,
            int SHI_Id,
            int STS_Id,
            int OFF_Id_Resource,
            int EMP_Id,
            int VHC_Id,
            int WSE_Id,
            int SCO_Id,
            int ROU_OFF_Id,
            int ROU_Id,
            int USR_Id,
            bool SyncResponse,
            bool ValidateDriver,
            bool resourceAssignment,
            bool? sendPushMessage,
            string callingSource,
            bool routeOptimizationAction);

        bool Update(
            int OFF_Id,
            int SHI_Id,
            int STS_Id,
            int OFF_Id_Resource,
            int EMP_Id,
            int VHC_Id,
            int WSE_Id,
            int SCO_Id,
            int ROU_OFF_Id,
            int ROU_Id,
            int USR_Id,
            bool SyncResponse,
            bool ValidateDriver,
            bool resourceAssignment,
            bool? sendPushMessage,
            bool routeOptimizationAction);

        /// <summary>
        /// Drops ValidateDriver and callingSource. It is told apart from the previous overload only
        /// by having one bool fewer.
        /// </summary>
        bool Update(
            int OFF_Id,
            int SHI_Id,
            int STS_Id,
            int OFF_Id_Resource,
            int EMP_Id,
            int VHC_Id,
            int WSE_Id,
            int SCO_Id,
            int ROU_OFF_Id,
            int ROU_Id,
            int USR_Id,
            bool SyncResponse,
            bool resourceAssignment,
            bool? sendPushMessage,
            bool routeOptimizationAction);

        /// <summary>
        /// This overload and the next also drop SyncResponse; only this one keeps callingSource.
        /// </summary>
        bool Update(
            int OFF_Id,
            int SHI_Id,
            int STS_Id,
            int OFF_Id_Resource,
            int EMP_Id,
            int VHC_Id,
            int WSE_Id,
            int SCO_Id,
            int ROU_OFF_Id,
            int ROU_Id,
            int USR_Id,
            bool resourceAssignment,
            bool? sendPushMessage,
            string callingSource,
            bool routeOptimizationAction);

        bool Update(
            int OFF_Id,
            int SHI_Id,
            int STS_Id,
            int OFF_Id_Resource,
            int EMP_Id,
            int VHC_Id,
            int WSE_Id,
            int SCO_Id,
            int ROU_OFF_Id,
            int ROU_Id,
            int USR_Id,
            bool resourceAssignment,
            bool? sendPushMessage,
            bool routeOptimizationAction);

        bool UpdateAddressIndicies(
            List<AddressIndiciesParameters> parameters);

        bool UpdateConsignmentParent(
            int OFF_Id,
            int DEL_Id_Consignment,
            int SHI_Id_Child,
            int STS_Id,
            int USR_Id);

        /// <summary>
        /// increaseUpdateCounter defaults to true, so leaving it off passes true when called
        /// through this interface.
        /// </summary>
        bool UpdateDelivery(
            int OFF_Id,
            int DEL_Id,
            bool increaseUpdateCounter = true);

        bool UpdateDeliveryByShipmentId(
            int OFF_Id,
            int SHI_Id);

        /// <summary>
        /// oldREG_Ids defaults to null, so implementations receive null whenever a caller leaves it
        /// off.
        /// </summary>
        bool UpdateDispatchWindowDelivery(int OFF_Id, int DEL_Id, bool reactivate, List<int> oldREG_Ids = null);

        bool UpdateDispatchWindowDeliveries(List<UpdateDispatchWindowDeliveriesParameters> parameters);

        bool UpdateProblem(
            int OFF_Id,
            int SHI_Id,
            bool SHI_Problem);

        bool UpdateToFirstStatus(
            int OFF_Id,
            int SHI_Id,
            int USR_Id,
            bool keepResource,
            bool? sendPushMessage);

        /// <summary>
        /// UpdateToNextStatus, UpdateToNextStatusData and UpdateToPreviousStatus share one
        /// parameter list. The Data variant differs only by returning a DataContainer instead of a
        /// bool.
        /// </summary>
        bool UpdateToNextStatus(
            int OFF_Id,
            int SHI_Id,
            int OFF_Id_Resource,
            int EMP_Id,
            int VHC_Id,
            int WSE_Id,
            int SCO_Id,
            int ROU_OFF_Id,
            int ROU_Id,
            int USR_Id,
            bool? sendPushMessage,
            int STS_Id_Local);

        DataContainer UpdateToNextStatusData(
            int OFF_Id,
            int SHI_Id,
            int OFF_Id_Resource,
            int EMP_Id,
            int VHC_Id,
            int WSE_Id,
            int SCO_Id,
            int ROU_OFF_Id,
            int ROU_Id,
            int USR_Id,
            bool? sendPushMessage,
            int STS_Id_Local);

        bool UpdateToPreviousStatus(
            int OFF_Id,
            int SHI_Id,
            int OFF_Id_Resource,
            int EMP_Id,
            int VHC_Id,
            int WSE_Id,
            int SCO_Id,
            int ROU_OFF_Id,
            int ROU_Id,
            int USR_Id,
            bool? sendPushMessage,
            int STS_Id_Local);

        /// <summary>
        /// Takes the new pair (OFF_Id_Resource, VHC_Id_Trailer) before the current pair. All four
        /// are ints, so swapping new and current compiles; clearIfSame is the only flag.
        /// </summary>
        bool UpdateTrailer(
            int OFF_Id,
            int SHI_Id,
            int OFF_Id_Resource,
            int VHC_Id_Trailer,
            int OFF_Id_Resource_Current,
            int VHC_Id_Trailer_Current,
            bool clearIfSame);

        bool UpdateConsignedShipmentBasedOnConsignment(
            int OFF_Id,
            int SHI_Id,
            int USR_Id);

        /// <summary>
        /// Takes a typed DIS_DeliveryInvoiceStatus value rather than a raw int, unlike the STS_Id
        /// and SSS_Id status parameters above.
        /// </summary>
        bool UpdateDeliveryInvoiceStatus(
            int OFF_Id,
            int DEL_Id,
            DIS_DeliveryInvoiceStatus DIS_Id);

        /// <summary>
        /// Takes crediting-unit values and shipment values as two separate lists in one call, keyed
        /// by a DEL_Id.
        /// </summary>
        bool SaveLookupValuesAndNotify(
            int OFF_Id,
            int DEL_Id,
            List<ResourceCreditingUnitLookupValues> rcus,
            List<ShipmentLookupValues> shipments);

        bool CalculateCostByWorkingSession (int OFF_Id, int SHI_Id);
    }
}
