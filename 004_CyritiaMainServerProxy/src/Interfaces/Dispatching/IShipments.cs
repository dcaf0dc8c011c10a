/*
 * Declares the shipment calls the server proxy exposes, grouped by purpose. They cover a
 * transaction trio, delivery lookups, many status changes that take an office id, a shipment id
 * and optional resource ids, scan registration, cost calculation and flag setters. Most methods
 * return a DataContainer. GetTimedOut, CalculatePriceItemCost and RemoveFromConsignment return a
 * DataSet, the pickup and assign status queries return int, and CheckAssignedToResource returns
 * bool.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Cyritia.Main.Model.Dispatch;
using Cyritia.Main.Model.Tables;

namespace Cyritia.Main.ServerProxy.Interfaces.Dispatching
{
    public interface IShipments
    {
        /// <summary>
        /// Begin and commit report a bool and rollback returns nothing; the interface itself
        /// enforces no order between these and the other calls.
        /// </summary>
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();

        /// <summary>
        /// The lookup by delivery id has an increaseUpdateCounter flag; the lookup by shipment id
        /// has no such flag.
        /// </summary>
        DataContainer GetSingleDelivery(int OFF_Id, int DEL_Id, bool increaseUpdateCounter);
        DataContainer GetSingleDeliveryByShipmentId(int OFF_Id, int SHI_Id);

        /// <summary>
        /// Takes a whole list of parameter objects, so one call can carry several entries instead
        /// of one call per shipment.
        /// </summary>
        DataContainer SetResourceSuggestion(List<Model.ResourceSuggestionParameters> parameters);

        /// <summary>
        /// Update takes the full resource set (OFF_Id_Resource, EMP_Id, VHC_Id, WSE_Id, SCO_Id,
        /// ROU_OFF_Id, ROU_Id) plus four bool flags. The two log times and sendPushMessage are
        /// nullable, so null can be passed, while routeOptimizationAction is a plain bool and must
        /// always be given.
        /// </summary>
        DataContainer Update(int OFF_Id, int SHI_Id, int STS_Id, int OFF_Id_Resource, int EMP_Id, int VHC_Id, int WSE_Id, int SCO_Id, int ROU_OFF_Id, int ROU_Id, int USR_Id,
            bool SyncResponse, bool ValidateDriver, bool ResourceAssignment, bool NoInitialStatusUpdate, DateTime? SHI_LogPickupTime, DateTime? SHI_LogDeliveryTime, Boolean? sendPushMessage, Boolean routeOptimizationAction);
        DataContainer UpdateConsignmentParent(int OFF_Id, int DEL_Id_Consignment, int SHI_Id_Child, int STS_Id, int USR_Id);
        DataContainer UpdateTrailer(int OFF_Id, int SHI_Id, int OFF_Id_Resource, int VHC_Id_Trailer, bool clearIfSame);

        /// <summary>
        /// UpdateToFirstStatus takes no resource ids; keepResource is its only resource-related
        /// input.
        /// </summary>
        DataContainer UpdateToFirstStatus(int OFF_Id, int SHI_Id, int USR_Id, bool keepResource, Boolean? sendPushMessage);
        /// <summary>
        /// UpdateToNextStatus and UpdateToPreviousStatus share one parameter list ending in
        /// STS_Id_Local. The final, pickup and delivery variants replace that int with a nullable
        /// log time.
        /// </summary>
        DataContainer UpdateToNextStatus(int OFF_Id, int SHI_Id, int OFF_Id_Resource, int EMP_Id, int VHC_Id, int WSE_Id, int SCO_Id, int ROU_OFF_Id, int ROU_Id, int USR_Id, Boolean? sendPushMessage, Int32 STS_Id_Local);
        DataContainer UpdateToPreviousStatus(int OFF_Id, int SHI_Id, int OFF_Id_Resource, int EMP_Id, int VHC_Id, int WSE_Id, int SCO_Id, int ROU_OFF_Id, int ROU_Id, int USR_Id, Boolean? sendPushMessage, Int32 STS_Id_Local);
        DataContainer UpdateToFinalStatus(int OFF_Id, int SHI_Id, int OFF_Id_Resource, int EMP_Id, int VHC_Id, int WSE_Id, int SCO_Id, int ROU_OFF_Id, int ROU_Id, int USR_Id, Boolean? sendPushMessage, DateTime? SHI_LogDeliveryTime);
        DataContainer UpdateToPickupStatus(int OFF_Id, int SHI_Id, int OFF_Id_Resource, int EMP_Id, int VHC_Id, int WSE_Id, int SCO_Id, int ROU_OFF_Id, int ROU_Id, int USR_Id, Boolean? sendPushMessage, DateTime? SHI_LogPickupTime);
        DataContainer UpdateToDeliveryStatus(int OFF_Id, int SHI_Id, int OFF_Id_Resource, int EMP_Id, int VHC_Id, int WSE_Id, int SCO_Id, int ROU_OFF_Id, int ROU_Id, int USR_Id, Boolean? sendPushMessage, DateTime? SHI_LogDeliveryTime);

        DataContainer SetSyncStatus(int OFF_Id, int SHI_Id, int SSS_Id, int USR_Id);
        /// <summary>
        /// SetStatus carries almost the same inputs as Update but puts USR_Id right after STS_Id
        /// rather than after ROU_Id, and it lacks NoInitialStatusUpdate. Positional arguments
        /// therefore cannot be moved between the two calls unchanged.
        /// </summary>
        DataContainer SetStatus(int OFF_Id, int SHI_Id, int STS_Id, int USR_Id, int OFF_Id_Resource, int EMP_Id, int VHC_Id, int WSE_Id, int SCO_Id, int ROU_OFF_Id, int ROU_Id,
            bool SyncResponse, bool ValidateDriver, bool resourceAssignment, DateTime? SHI_LogPickupTime, DateTime? SHI_LogDeliveryTime, Boolean? sendPushMessage, Boolean routeOptimizationAction);
        /// <summary>
        /// These take only office, shipment and user. The WithResource variants add
        /// OFF_Id_Resource, EMP_Id, VHC_Id and SCO_Id but, unlike the UpdateTo family, no WSE_Id or
        /// route ids.
        /// </summary>
        DataContainer SetStatusToFinal(int OFF_Id, int SHI_Id, int USR_Id, Boolean? sendPushMessage, DateTime? SHI_LogDeliveryTime);
        DataContainer SetStatusToPickup(int OFF_Id, int SHI_Id, int USR_Id, Boolean? sendPushMessage, DateTime? SHI_LogPickupTime);
        DataContainer SetStatusToPickupWithResource(int OFF_Id, int SHI_Id, int OFF_Id_Resource, int EMP_Id, int VHC_Id, int SCO_Id, int USR_Id, Boolean? sendPushMessage, DateTime? SHI_LogPickupTime);
        DataContainer SetStatusToDelivery(int OFF_Id, int SHI_Id, int USR_Id, Boolean? sendPushMessage, DateTime? SHI_LogDeliveryTime);
        DataContainer SetStatusToDeliveryWithResource(int OFF_Id, int SHI_Id, int OFF_Id_Resource, int EMP_Id, int VHC_Id, int SCO_Id, int USR_Id, Boolean? sendPushMessage, DateTime? SHI_LogDeliveryTime);

        DataContainer UpdateDispatchWindowDelivery(int OFF_Id, int DEL_Id, bool reactivate);


        /// <summary>
        /// The driver message status is passed as the DMS_DriverMessageStatus type rather than a
        /// raw int.
        /// </summary>
        DataContainer SetDriverMessageStatus(int OFF_Id, int SHI_Id, DMS_DriverMessageStatus DMS_Id, int USR_Id);
        DataContainer SetRevokeConfirmed(int OFF_Id, int SHI_Id, int EMP_Id, int VHC_Id);

        /// <summary>
        /// Returns a bare DataSet rather than a DataContainer.
        /// </summary>
        DataSet GetTimedOut(int OFF_Id, int TimeoutMin, bool affectOnlyLoggedOnResources);


        /// <summary>
        /// Takes the same resource ids as the UpdateTo calls except the two route ids.
        /// </summary>
        bool CheckAssignedToResource(int OFF_Id, int SHI_Id, int OFF_Id_Resource, int EMP_Id, int VHC_Id, int WSE_Id, int SCO_Id);

        /// <summary>
        /// Like SetResourceSuggestion, this takes a list of parameter objects in one call.
        /// </summary>
        DataContainer UpdateAddressIndicies(List<Model.AddressIndiciesParameters> parameters);

        DataContainer SetContainer(int OFF_Id, int SHI_Id, int CON_Id);
        /// <summary>
        /// Clearing needs only OFF_Id and SHI_Id, with no CON_Id.
        /// </summary>
        DataContainer ClearContainer(int OFF_Id, int SHI_Id);

        /// <summary>
        /// The three cost calls are keyed by shipment, by PAS_Id and by PIT_Id; only the PIT_Id one
        /// returns a DataSet.
        /// </summary>
        DataContainer CalculateShipmentCost(int OFF_Id, int SHI_Id);
        DataContainer CalculatePriceAddServiceCost(int OFF_Id, int PAS_Id);
        DataSet CalculatePriceItemCost(int OFF_Id, int PIT_Id);


        /// <summary>
        /// The message type here is a plain int, unlike the enum-typed status and scan parameters
        /// elsewhere in this interface.
        /// </summary>
        DataContainer SaveMessage(int OFF_Id, int DEL_Id, string DEL_Text, int type);

        int GetPickupStatusForShipment(int OFF_Id, int SHI_Id);
        int GetAssignStatusForShipment(int OFF_Id, int SHI_Id);

        /// <summary>
        /// The late flags can be set together through SetLatePickupDeliveryFlags or one at a time
        /// through the two single-flag setters.
        /// </summary>
        DataContainer UpdateProblem(int OFF_Id, int SHI_Id, bool SHI_Problem);
        DataContainer SetLatePickupDeliveryFlags(int OFF_Id, int SHI_Id, bool SHI_LatePickupCleared, bool SHI_LateDeliveryCleared);
        DataContainer SetLatePickupFlag(int OFF_Id, int SHI_Id, bool SHI_LatePickupCleared);
        DataContainer SetLateDeliveryFlag(int OFF_Id, int SHI_Id, bool SHI_LateDeliveryCleared);

        /// <summary>
        /// The regular scan has many trailing options: FBS_Pod and undo flags, the
        /// PSY_PackageScanType, nullable time, coordinates and batch id, and two strings. The
        /// floor-check scan keeps the same leading ids but only the scan type and nullable time.
        /// </summary>
        DataContainer RegisterFreightBillScan(int OFF_Id, int DEL_Id, int HUB_Id, int USR_Id, int OFF_Id_Resource, int EMP_Id, int VHC_Id, int SCO_Id,
            bool FBS_Pod, bool undo, PSY_PackageScanType PSY_Id, DateTime? scanTime, Decimal? FBS_Latitude, Decimal? FBS_Longitude, String FBS_Comment, String FBS_Routes, int? FBS_BatchId);

        DataContainer RegisterFloorCheckFreightBillScan(int OFF_Id, int DEL_Id, int HUB_Id, int USR_Id, int OFF_Id_Resource, int EMP_Id, int VHC_Id, int SCO_Id,
            PSY_PackageScanType PSY_Id, DateTime? scanTime);

        /// <summary>
        /// Removing one shipment is keyed by SHI_Id and returns a DataSet. Removing all is keyed by
        /// DEL_Id_Consignment and returns a DataContainer.
        /// </summary>
        DataSet RemoveFromConsignment(int OFF_Id, int SHI_Id);

        DataContainer RemoveAllFromConsignment(int OFF_Id, int DEL_Id_Consignment);

        /// <summary>
        /// Four separate booleans name the message kinds the call covers, all under one DEL_Id and
        /// USR_Id.
        /// </summary>
        DataContainer SetHomeDeliveryMessageSentDateTime(int OFF_Id, int DEL_Id, int USR_Id, bool dateSelectionMessageSent, bool infoMessageSent, bool timeWindowMessageSent, bool etaMessageSent);
        DataContainer SetAllowDeliveryNotHome(int OFF_Id, int DEL_Id, int USR_Id, bool DEL_AllowDeliveryNotHome);
    }

}
