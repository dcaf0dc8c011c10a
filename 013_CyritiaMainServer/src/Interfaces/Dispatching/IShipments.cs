/*
 * Declares the shipment and delivery operations of the dispatch server as a single contract. It
 * covers reads, status changes, resource and trailer assignment, scan registration, consignment
 * changes, message saving and flag updates. Most calls are keyed by an OFF_Id paired with a SHI_Id
 * or DEL_Id. Three batch calls take a list of parameter objects instead. Results are mostly
 * DataContainer, but a few members return DataSet, bool or int, so callers must check each
 * member's return type.
 */
using System;
using System.Collections.Generic;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Dispatch;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Utility;
using System.Data;

namespace Cyritia.Main.Server.Interfaces.Dispatching
{
    /// <summary>
    /// Many members take long runs of same-typed int ids in differing orders, so arguments must be
    /// passed in exactly the order each signature lists, or they compile and land in the wrong
    /// slot.
    /// </summary>
    public interface IShipments
    {
        DataContainer GetSingleDelivery(int OFF_Id, int DEL_Id, bool increaseUpdateCounter);
        DataContainer GetSingleDeliveryByShipmentId(int OFF_Id, int SHI_Id);
        DataContainer SetResourceSuggestion(List<ResourceSuggestionParameters> parameters);
        /// <summary>
        /// The general status update. Compared with SetStatus it places USR_Id after the route ids
        /// rather than right after STS_Id, and it adds NoInitialStatusUpdate. Both nullable log
        /// times may be passed as null.
        /// </summary>
        DataContainer Update(int OFF_Id, int SHI_Id, int STS_Id, int OFF_Id_Resource, int EMP_Id, int VHC_Id, int WSE_Id, int SCO_Id, int ROU_OFF_Id, int ROU_Id, int USR_Id, bool SyncResponse, bool ValidateDriver, bool ResourceAssignment, bool NoInitialStatusUpdate, DateTime? SHI_LogPickupTime, DateTime? SHI_LogDeliveryTime, bool? sendPushMessage, string callingSource, bool routeOptimizationAction);
        DataContainer UpdateConsignmentParent(int OFF_Id, int DEL_Id_Consignment, int SHI_Id_Child, int STS_Id, int USR_Id);
        DataContainer UpdateTrailer(int OFF_Id, int SHI_Id, int OFF_Id_Resource, int VHC_Id_Trailer, int OFF_Id_Resource_Current, int VHC_Id_Trailer_Current, bool clearIfSame);
        DataContainer UpdateToFirstStatus(int OFF_Id, int SHI_Id, int USR_Id, bool keepResource, bool? sendPushMessage);
        /// <summary>
        /// Next and previous status share one signature ending in STS_Id_Local. The final, pickup
        /// and delivery variants below end in a nullable log time instead.
        /// </summary>
        DataContainer UpdateToNextStatus(int OFF_Id, int SHI_Id, int OFF_Id_Resource, int EMP_Id, int VHC_Id, int WSE_Id, int SCO_Id, int ROU_OFF_Id, int ROU_Id, int USR_Id, bool? sendPushMessage, int STS_Id_Local);
        DataContainer UpdateToPreviousStatus(int OFF_Id, int SHI_Id, int OFF_Id_Resource, int EMP_Id, int VHC_Id, int WSE_Id, int SCO_Id, int ROU_OFF_Id, int ROU_Id, int USR_Id, bool? sendPushMessage, int STS_Id_Local);
        DataContainer UpdateToFinalStatus(int OFF_Id, int SHI_Id, int OFF_Id_Resource, int EMP_Id, int VHC_Id, int WSE_Id, int SCO_Id, int ROU_OFF_Id, int ROU_Id, int USR_Id, bool? sendPushMessage, DateTime? SHI_LogDeliveryTime);
        DataContainer UpdateToPickupStatus(int OFF_Id, int SHI_Id, int OFF_Id_Resource, int EMP_Id, int VHC_Id, int WSE_Id, int SCO_Id, int ROU_OFF_Id, int ROU_Id, int USR_Id, bool? sendPushMessage, DateTime? SHI_LogPickupTime);
        DataContainer UpdateToDeliveryStatus(int OFF_Id, int SHI_Id, int OFF_Id_Resource, int EMP_Id, int VHC_Id, int WSE_Id, int SCO_Id, int ROU_OFF_Id, int ROU_Id, int USR_Id, bool? sendPushMessage, DateTime? SHI_LogDeliveryTime);
        DataContainer SetSyncStatus(int OFF_Id, int SHI_Id, int SSS_Id, int USR_Id);
        /// <summary>
        /// It takes the same ids and flags as Update, but USR_Id comes fourth. Swapping a call
        /// between the two without reordering would shift every resource id by one position.
        /// </summary>
        DataContainer SetStatus(int OFF_Id, int SHI_Id, int STS_Id, int USR_Id, int OFF_Id_Resource, int EMP_Id, int VHC_Id, int WSE_Id, int SCO_Id, int ROU_OFF_Id, int ROU_Id, bool SyncResponse, bool ValidateDriver, bool resourceAssignment, DateTime? SHI_LogPickupTime, DateTime? SHI_LogDeliveryTime, bool? sendPushMessage, string callingSource, bool routeOptimizationAction);
        /// <summary>
        /// These short forms take only USR_Id. The WithResource variants add OFF_Id_Resource,
        /// EMP_Id, VHC_Id and SCO_Id, but no WSE_Id or route ids.
        /// </summary>
        DataContainer SetStatusToFinal(int OFF_Id, int SHI_Id, int USR_Id, bool? sendPushMessage, DateTime? SHI_LogDeliveryTime);
        DataContainer SetStatusToPickup(int OFF_Id, int SHI_Id, int USR_Id, bool? sendPushMessage, DateTime? SHI_LogPickupTime);
        DataContainer SetStatusToPickupWithResource(int OFF_Id, int SHI_Id, int OFF_Id_Resource, int EMP_Id, int VHC_Id, int SCO_Id, int USR_Id, bool? sendPushMessage, DateTime? SHI_LogPickupTime);
        DataContainer SetStatusToDelivery(int OFF_Id, int SHI_Id, int USR_Id, bool? sendPushMessage, DateTime? SHI_LogDeliveryTime);
        DataContainer SetStatusToDeliveryWithResource(int OFF_Id, int SHI_Id, int OFF_Id_Resource, int EMP_Id, int VHC_Id, int SCO_Id, int USR_Id, bool? sendPushMessage, DateTime? SHI_LogDeliveryTime);
        DataContainer UpdateDispatchWindowDelivery(int OFF_Id, int DEL_Id, bool reactivate);
        DataContainer UpdateDispatchWindowDeliveries(List<UpdateDispatchWindowDeliveriesParameters> parameters);
        DataContainer SetDriverMessageStatus(int OFF_Id, int SHI_Id, DMS_DriverMessageStatus DMS_Id, int USR_Id);
        DataContainer SetRevokeConfirmed(int OFF_Id, int SHI_Id, int EMP_Id, int VHC_Id);
        /// <summary>
        /// Returns a raw DataSet rather than a DataContainer, filtered by TimeoutMin and a flag
        /// limiting it to logged-on resources.
        /// </summary>
        DataSet GetTimedOut(int OFF_Id, int TimeoutMin, bool affectOnlyLoggedOnResources);
        /// <summary>
        /// Takes the same five resource ids used by the updates, without the route ids, and answers
        /// with a plain bool.
        /// </summary>
        bool CheckAssignedToResource(int OFF_Id, int SHI_Id, int OFF_Id_Resource, int EMP_Id, int VHC_Id, int WSE_Id, int SCO_Id);
        DataContainer UpdateAddressIndicies(List<AddressIndiciesParameters> parameters);
        DataContainer SetContainer(int OFF_Id, int SHI_Id, int CON_Id);
        DataContainer ClearContainer(int OFF_Id, int SHI_Id);
        DataContainer SaveMessage(int OFF_Id, int DEL_Id, string DEL_Text, int type);
        /// <summary>
        /// Both status getters return a bare int rather than a container.
        /// </summary>
        int GetPickupStatusForShipment(int OFF_Id, int SHI_Id);
        int GetAssignStatusForShipment(int OFF_Id, int SHI_Id);
        DataContainer UpdateProblem(int OFF_Id, int SHI_Id, bool SHI_Problem);
        /// <summary>
        /// Sets both late flags in one call. The two members after it each set one flag alone.
        /// </summary>
        DataContainer SetLatePickupDeliveryFlags(int OFF_Id, int SHI_Id, bool SHI_LatePickupCleared, bool SHI_LateDeliveryCleared);
        DataContainer SetLatePickupFlag(int OFF_Id, int SHI_Id, bool SHI_LatePickupCleared);
        DataContainer SetLateDeliveryFlag(int OFF_Id, int SHI_Id, bool SHI_LateDeliveryCleared);
        /// <summary>
        /// The undo flag selects reversal of a scan. Coordinates, comment, routes and batch id are
        /// nullable, so a scan can be registered with only the required ids.
        /// </summary>
        DataContainer RegisterFreightBillScan(int OFF_Id, int DEL_Id, int HUB_Id, int USR_Id, int OFF_Id_Resource, int EMP_Id, int VHC_Id, int SCO_Id, bool FBS_Pod, bool undo, PSY_PackageScanType PSY_Id, DateTime? scanTime, decimal? FBS_Latitude, decimal? FBS_Longitude, string? FBS_Comment, string? FBS_Routes, int? FBS_BatchId);
        /// <summary>
        /// A reduced scan form with no FBS_Pod, undo, coordinates, comment, routes or batch id.
        /// </summary>
        DataContainer RegisterFloorCheckFreightBillScan(int OFF_Id, int DEL_Id, int HUB_Id, int USR_Id, int OFF_Id_Resource, int EMP_Id, int VHC_Id, int SCO_Id, PSY_PackageScanType PSY_Id, DateTime? scanTime);
        /// <summary>
        /// Removes one shipment by SHI_Id and returns a DataSet. RemoveAllFromConsignment works
        /// from DEL_Id_Consignment and returns a DataContainer.
        /// </summary>
        DataSet RemoveFromConsignment(int OFF_Id, int SHI_Id, int USR_Id, bool overrideReset);
        DataContainer RemoveAllFromConsignment(int OFF_Id, int DEL_Id_Consignment, int USR_Id);
        /// <summary>
        /// The four bools are independent, so any combination of message kinds can be marked in one
        /// call.
        /// </summary>
        DataContainer SetHomeDeliveryMessageSentDateTime(int OFF_Id, int DEL_Id, int USR_Id, bool dateSelectionMessageSent, bool infoMessageSent, bool timeWindowMessageSent, bool etaMessageSent);
        DataContainer SetAllowDeliveryNotHome(int OFF_Id, int DEL_Id, int USR_Id, bool DEL_AllowDeliveryNotHome);
        DataContainer UpdateConsignedShipmentBasedOnConsignment(int OFF_Id, int SHI_Id, int USR_Id);
        DataContainer UpdateDeliveryInvoiceStatus(int OFF_Id, int DEL_Id, int DIS_Id);
        DataContainer SaveLookupValues(int OFF_Id, int DEL_Id, List<ResourceCreditingUnitLookupValues> rcus, List<ShipmentLookupValues> shipments);
        DataContainer CalculateCostByWorkingSession(int OFF_Id, int SHI_Id);
    }
}
