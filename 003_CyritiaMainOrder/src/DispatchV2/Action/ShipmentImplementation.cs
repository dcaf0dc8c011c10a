using Cyritia.Main.Common;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Dispatch;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Server.Interfaces.Dispatching;
using Cyritia.Main.Utility;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Cyritia.Main.Order.DispatchV2.Action
{
	/// <summary>
	/// Both access objects are declared for the class. Methods marked with MethodAccess
	/// additionally require Modify level.
	/// </summary>
	[ClassAccess(AOB_AccessObject.DispatchWindow)]
	[ClassAccess(AOB_AccessObject.AOB_Master)]
    public class ShipmentImplementation : Messaging, IShipmentAction
    {
        #region protected fields

        protected readonly IShipments _shipmentsDataSource;
        protected readonly IWorkingSessions _workingSessionsDataSource;
        protected readonly ICyritiaLogger _cyritiaLogger;

        #endregion

        #region public methods

        /// <summary>
        /// Update delivery
        /// </summary>
        /// <param name="OFF_Id">Office identifier</param>
        /// <param name="DEL_Id">Delivery identifier</param>
        /// <param name="increaseUpdateCounter">Increase update counter in database flag</param>
        /// <returns>True if delivery is successfully updated, otherwise false</returns>
        public bool UpdateDelivery(int OFF_Id, int DEL_Id, bool increaseUpdateCounter = true)
        {
            //Gets data container in server implementation
            DataContainer container = _shipmentsDataSource.GetSingleDelivery(OFF_Id, DEL_Id, increaseUpdateCounter);

            //Update result and return value
            return UpdateResult(container, true);
        }

        /// <summary>
        /// Update delivery by shipment ID
        /// </summary>
        /// <param name="OFF_Id">Office identifier</param>
        /// <param name="SHI_Id">Shipment identifier</param>
        /// <returns>True if delivery is successfully updated, otherwise false</returns>
        public bool UpdateDeliveryByShipmentId(int OFF_Id, int SHI_Id)
        {
            DataContainer container = _shipmentsDataSource.GetSingleDeliveryByShipmentId(OFF_Id, SHI_Id);
            return UpdateResult(container, true);
        }

        /// <summary>
        /// Updates status of the shipment to next status in series
        /// </summary>
        /// <param name="OFF_Id">Office identifier</param>
        /// <param name="SHI_Id">Shipment identifier</param>
        /// <param name="OFF_Id_Resource">Resource Office identifier</param>
        /// <param name="EMP_Id">Employee identifier</param>
        /// <param name="VHC_Id">Vehicle identifier</param>
        /// <param name="WSE_Id">Work Session identifier</param>
        /// <param name="SCO_Id">Shift Control identifier</param>
        /// <param name="ROU_OFF_Id">Route Office identifier</param>
        /// <param name="ROU_Id">Route identifier</param>
        /// <param name="USR_Id">User identifier</param>
        /// <param name="sendPushMessage">Send push message to device flag</param>
        /// <param name="STS_Id_Local">Local status</param>
        /// <returns>True if status if successfully updated, otherwise false</returns>
        public bool UpdateToNextStatus(int OFF_Id, int SHI_Id, int OFF_Id_Resource, int EMP_Id, int VHC_Id, int WSE_Id, int SCO_Id, int ROU_OFF_Id, int ROU_Id, int USR_Id, bool? sendPushMessage, int STS_Id_Local)
        {
            #region Update data object

            //Update data object
            DataContainer updatedShipment = UpdateToNextStatusData(OFF_Id, SHI_Id, OFF_Id_Resource, EMP_Id, VHC_Id, WSE_Id, SCO_Id, ROU_OFF_Id, ROU_Id, USR_Id, sendPushMessage, STS_Id_Local);

            #endregion

            #region Return

            // Success needs both a non-null container and no validation issues. The UpdateResult
            // outcome is not part of this check, because UpdateToNextStatusData discards it.
            return updatedShipment != null && updatedShipment.ValidationIssues.Count == 0;

            #endregion
        }

        /// <summary>
        /// Updates status of the shipment to next status in series
        /// </summary>
        /// <param name="OFF_Id">Office identifier</param>
        /// <param name="SHI_Id">Shipment identifier</param>
        /// <param name="OFF_Id_Resource">Resource Office identifier</param>
        /// <param name="EMP_Id">Employee identifier</param>
        /// <param name="VHC_Id">Vehicle identifier</param>
        /// <param name="WSE_Id">Work Session identifier</param>
        /// <param name="SCO_Id">Shift Control identifier</param>
        /// <param name="ROU_OFF_Id">Route Office identifier</param>
        /// <param name="ROU_Id">Route identifier</param>
        /// <param name="USR_Id">User identifier</param>
        /// <param name="sendPushMessage">Send push message to device flag</param>
        /// <param name="STS_Id_Local">Local status id</param>
        /// <returns>Data container with the updated shipment</returns>
        [MethodAccess(ACL_AccessLevel.Modify)]
        public DataContainer UpdateToNextStatusData(int OFF_Id, int SHI_Id, int OFF_Id_Resource, int EMP_Id, int VHC_Id, int WSE_Id, int SCO_Id, int ROU_OFF_Id, int ROU_Id, int USR_Id, bool? sendPushMessage, int STS_Id_Local)
        {
            DataContainer updatedShipment = _shipmentsDataSource.UpdateToNextStatus(OFF_Id, SHI_Id, OFF_Id_Resource, EMP_Id, VHC_Id, WSE_Id, SCO_Id, ROU_OFF_Id, ROU_Id, USR_Id, sendPushMessage, STS_Id_Local);

            #region Update result

            // The UpdateResult return value is discarded on purpose. The container is handed back
            // instead, so callers can inspect ValidationIssues themselves, and the bool overload
            // above relies on that.
            UpdateResult(updatedShipment, true);

            #endregion

            // This can be null if the data source returns null. Callers must check before reading
            // ValidationIssues.
            return updatedShipment;
        }

        /// <summary>
        /// Updates status of the shipment to previous status in series
        /// </summary>
        /// <param name="OFF_Id">Office identifier</param>
        /// <param name="SHI_Id">Shipment identifier</param>
        /// <param name="OFF_Id_Resource">Resource Office identifier</param>
        /// <param name="EMP_Id">Employee identifier</param>
        /// <param name="VHC_Id">Vehicle identifier</param>
        /// <param name="WSE_Id">Work Session identifier</param>
        /// <param name="SCO_Id">Shift Control identifier</param>
        /// <param name="ROU_OFF_Id">Route Office identifier</param>
        /// <param name="ROU_Id">Route identifier</param>
        /// <param name="USR_Id">User identifier</param>
        /// <param name="sendPushMessage">Send push message to device flag</param>
        /// <param name="STS_Id_Local">Local status</param>
        /// <returns>True if status if successfully updated, otherwise false</returns>
        [MethodAccess(ACL_AccessLevel.Modify)]
        public bool UpdateToPreviousStatus(int OFF_Id, int SHI_Id, int OFF_Id_Resource, int EMP_Id, int VHC_Id, int WSE_Id, int SCO_Id, int ROU_OFF_Id, int ROU_Id, int USR_Id, bool? sendPushMessage, int STS_Id_Local)
        {
            //Update status to previous and get result
            DataContainer result = _shipmentsDataSource.UpdateToPreviousStatus(OFF_Id, SHI_Id, OFF_Id_Resource, EMP_Id, VHC_Id, WSE_Id, SCO_Id, ROU_OFF_Id, ROU_Id, USR_Id, sendPushMessage, STS_Id_Local);

            //Update result and get result
            bool resultUpdate = UpdateResult(result, true);

            //Return result
            return resultUpdate && result.ValidationIssues.Count == 0;
        }

        /// <summary>
        /// Updates status of the shipment to first status in series
        /// </summary>
        /// <param name="OFF_Id">Office identifier</param>
        /// <param name="SHI_Id">Shipment identifier</param>
        /// <param name="USR_Id">User identifier</param>
        /// <param name="keepResource">Keep resource flag</param>
        /// <param name="sendPushMessage">Send push message to device flag</param>
        /// <returns>True if status if successfully updated, otherwise false</returns>
        [MethodAccess(ACL_AccessLevel.Modify)]
        public bool UpdateToFirstStatus(int OFF_Id, int SHI_Id, int USR_Id, bool keepResource, bool? sendPushMessage)
        {
            //Update status to first and get result
            DataContainer result = _shipmentsDataSource.UpdateToFirstStatus(OFF_Id, SHI_Id, USR_Id, keepResource, sendPushMessage);

            //Update result and get result
            return UpdateResult(result, true);
        }

        /// <summary>
        /// Updates the shipment (sets explicit state)
        /// </summary>
        /// <param name="OFF_Id">Office identifier</param>
        /// <param name="SHI_Id">Shipment identifier</param>
        /// <param name="STS_Id">Status identifier</param>
        /// <param name="OFF_Id_Resource">Resource Office identifier</param>
        /// <param name="EMP_Id">Employee identifier</param>
        /// <param name="VHC_Id">Vehicle identifier</param>
        /// <param name="WSE_Id">Work Session identifier</param>
        /// <param name="SCO_Id">Shift Control identifier</param>
        /// <param name="ROU_OFF_Id">Route Office identifier</param>
        /// <param name="ROU_Id">Route identifier</param>
        /// <param name="USR_Id">User identifier</param>
        /// <param name="SyncResponse">Sync respons</param>
        /// <param name="resourceAssignment">Resource assignment identifier</param>
        /// <param name="sendPushMessage">Send push message to device flag</param>
        /// <returns>True if shipment is updated successfully</returns>
        public bool Update(int OFF_Id, int SHI_Id, int STS_Id, int OFF_Id_Resource, int EMP_Id,
         int VHC_Id, int WSE_Id, int SCO_Id, int ROU_OFF_Id, int ROU_Id, int USR_Id,
         bool SyncResponse, bool resourceAssignment, bool? sendPushMessage, bool routeOptimizationAction)
        {
            // Convenience overload. It keeps SyncResponse, fixes ValidateDriver to false and uses
            // an empty calling source.
            return Update(OFF_Id, SHI_Id, STS_Id, OFF_Id_Resource, EMP_Id, VHC_Id, WSE_Id, SCO_Id, ROU_OFF_Id, ROU_Id, USR_Id, SyncResponse, false, resourceAssignment, sendPushMessage, "", routeOptimizationAction);
        }

        public bool Update(int OFF_Id, int SHI_Id, int STS_Id, int OFF_Id_Resource, int EMP_Id, int VHC_Id, int WSE_Id, int SCO_Id, int ROU_OFF_Id, int ROU_Id, int USR_Id, bool resourceAssignment, bool? sendPushMessage, string callingSource, bool routeOptimizationAction)
        {
            // SyncResponse and ValidateDriver are both fixed to false, and the caller's calling
            // source is kept.
            return Update(OFF_Id, SHI_Id, STS_Id, OFF_Id_Resource, EMP_Id, VHC_Id, WSE_Id, SCO_Id, ROU_OFF_Id, ROU_Id, USR_Id, false, false, resourceAssignment, sendPushMessage, callingSource, routeOptimizationAction);
        }

        public bool Update(int OFF_Id, int SHI_Id, int STS_Id, int OFF_Id_Resource, int EMP_Id, int VHC_Id, int WSE_Id, int SCO_Id, int ROU_OFF_Id, int ROU_Id, int USR_Id, bool resourceAssignment, bool? sendPushMessage, bool routeOptimizationAction)
        {
            // SyncResponse and ValidateDriver are both false, and the calling source is empty.
            return Update(OFF_Id, SHI_Id, STS_Id, OFF_Id_Resource, EMP_Id, VHC_Id, WSE_Id, SCO_Id, ROU_OFF_Id, ROU_Id, USR_Id, false, false, resourceAssignment, sendPushMessage, "", routeOptimizationAction);
        }


        /// <summary>
        /// Updates the shipment (sets explicit state)
        /// </summary>
        /// <param name="OFF_Id">Office identifier</param>
        /// <param name="SHI_Id">Shipment identifier</param>
        /// <param name="STS_Id">Status identifier</param>
        /// <param name="OFF_Id_Resource">Resource Office identifier</param>
        /// <param name="EMP_Id">Employee identifier</param>
        /// <param name="VHC_Id">Vehicle identifier</param>
        /// <param name="WSE_Id">Work Session identifier</param>
        /// <param name="SCO_Id">Shift Control identifier</param>
        /// <param name="ROU_OFF_Id">Route Office identifier</param>
        /// <param name="ROU_Id">Route identifier</param>
        /// <param name="USR_Id">User identifier</param>
        /// <param name="SyncResponse">Sync response</param>
        /// <param name="ValidateDriver">Validate driver</param>
        /// <param name="resourceAssignment">Resource assignment identifier</param>
        /// <param name="sendPushMessage">Send push message to device flag</param>
        /// <param name="callingSource">The calling Method</param>
        /// <returns>True if shipment is updated successfully</returns>
        [MethodAccess(ACL_AccessLevel.Modify)]
        public bool Update(int OFF_Id, int SHI_Id, int STS_Id, int OFF_Id_Resource, int EMP_Id, int VHC_Id, int WSE_Id, int SCO_Id, int ROU_OFF_Id, int ROU_Id, int USR_Id, bool SyncResponse, bool ValidateDriver, bool resourceAssignment, bool? sendPushMessage, string callingSource, bool routeOptimizationAction)
        {
            // The three fixed arguments after resourceAssignment are always false, null and null
            // from this class. Every Update overload funnels into the same fixed values.
            DataContainer container = _shipmentsDataSource.Update(OFF_Id, SHI_Id, STS_Id, OFF_Id_Resource, EMP_Id, VHC_Id, WSE_Id, SCO_Id, ROU_OFF_Id, ROU_Id, USR_Id, SyncResponse, ValidateDriver, resourceAssignment, false, null, null, sendPushMessage, callingSource, routeOptimizationAction);
            return UpdateResult(container, true);
        }

        /// <summary>
        /// Updates the shipment (sets explicit state)
        /// </summary>
        /// <param name="OFF_Id">Office identifier</param>
        /// <param name="SHI_Id">Shipment identifier</param>
        /// <param name="STS_Id">Status identifier</param>
        /// <param name="OFF_Id_Resource">Resource Office identifier</param>
        /// <param name="EMP_Id">Employee identifier</param>
        /// <param name="VHC_Id">Vehicle identifier</param>
        /// <param name="WSE_Id">Work Session identifier</param>
        /// <param name="SCO_Id">Shift Control identifier</param>
        /// <param name="ROU_OFF_Id">Route Office identifier</param>
        /// <param name="ROU_Id">Route identifier</param>
        /// <param name="USR_Id">User identifier</param>
        /// <param name="SyncResponse">Sync response</param>
        /// <param name="ValidateDriver">Validate driver</param>
        /// <param name="resourceAssignment">Resource assignment identifier</param>
        /// <param name="sendPushMessage">Send push message to device flag</param>
        /// <returns>True if shipment is updated successfully</returns>
        [MethodAccess(ACL_AccessLevel.Modify)]
        public bool Update(int OFF_Id, int SHI_Id, int STS_Id, int OFF_Id_Resource, int EMP_Id, int VHC_Id, int WSE_Id, int SCO_Id, int ROU_OFF_Id, int ROU_Id, int USR_Id, bool SyncResponse, bool ValidateDriver, bool resourceAssignment, bool? sendPushMessage, bool routeOptimizationAction)
        {
            // This is identical to the overload above except that the calling source is always
            // empty.
            DataContainer container = _shipmentsDataSource.Update(OFF_Id, SHI_Id, STS_Id, OFF_Id_Resource, EMP_Id, VHC_Id, WSE_Id, SCO_Id, ROU_OFF_Id, ROU_Id, USR_Id, SyncResponse, ValidateDriver, resourceAssignment, false, null, null, sendPushMessage, "", routeOptimizationAction);
            return UpdateResult(container, true);
        }

        /// <summary>
        /// Updates parent and child values for shipment
        /// </summary>
        /// <param name="OFF_Id">Office identifier</param>
        /// <param name="DEL_Id_Consignment">Parent delivery identifier</param>
        /// <param name="SHI_Id_Child">Child shipment identifier</param>
        /// <param name="STS_Id">Status identifier</param>
        /// <param name="USR_Id">User identifier</param>
        /// <returns>True if update is successful, otherwise false</returns>
        [MethodAccess(ACL_AccessLevel.Modify)]
        public bool UpdateConsignmentParent(int OFF_Id, int DEL_Id_Consignment, int SHI_Id_Child, int STS_Id, int USR_Id)
        {
            DataContainer result = _shipmentsDataSource.UpdateConsignmentParent(OFF_Id, DEL_Id_Consignment, SHI_Id_Child, STS_Id, USR_Id);
            return UpdateResult(result, true);
        }


        /// <summary>
        /// Updats the shipment trailer
        /// </summary>
        /// <param name="OFF_Id">Office identifier</param>
        /// <param name="SHI_Id">Shipment identifier</param>
        /// <param name="OFF_Id_Resource">Resource Office identifier</param>
        /// <param name="VHC_Id_Trailer">Trailer identifier</param>
        /// <param name="OFF_Id_Resource_Current">Current resource Office identifier</param>
        /// <param name="VHC_Id_Trailer_Current">Current trailer identifier</param>
        /// <param name="clearIfSame">Identifier for clearing the assignment</param>
        [MethodAccess(ACL_AccessLevel.Modify)]
        public bool UpdateTrailer(int OFF_Id, int SHI_Id, int OFF_Id_Resource, int VHC_Id_Trailer, int OFF_Id_Resource_Current, int VHC_Id_Trailer_Current, bool clearIfSame)
        {
            DataContainer result = _shipmentsDataSource.UpdateTrailer(OFF_Id, SHI_Id, OFF_Id_Resource, VHC_Id_Trailer, OFF_Id_Resource_Current, VHC_Id_Trailer_Current, clearIfSame);
            return UpdateResult(result, true);
        }


        /// <summary>
        /// Sets status of the shipment to next in series
        /// </summary>
        /// <param name="OFF_Id">Office identifier</param>
        /// <param name="SHI_Id">Shipment identifier</param>
        /// <param name="USR_Id">User identifier</param>
        /// <param name="sendPushMessage">Send push message to device flag</param>
        public bool SetStatusToNext(int OFF_Id, int SHI_Id, int USR_Id, bool? sendPushMessage, int STS_Id_Local)
        {
            // Passes 0 for the resource office, employee, vehicle, work session, shift control and
            // route identifiers. Only office, shipment and user reach the data source from this
            // entry point.
            return UpdateToNextStatus(OFF_Id, SHI_Id, 0, 0, 0, 0, 0, 0, 0, USR_Id, sendPushMessage, STS_Id_Local);
        }

        /// <summary>
        /// Sets status of the shipment to previous in series
        /// </summary>
        /// <param name="OFF_Id">Office identifier</param>
        /// <param name="SHI_Id">Shipment identifier</param>
        /// <param name="USR_Id">User identifier</param>
        /// <param name="sendPushMessage">Send push message to device flag</param>
        public bool SetStatusToPrevious(int OFF_Id, int SHI_Id, int USR_Id, bool? sendPushMessage, int STS_Id_Local)
        {
            // The same zero-filled resource and route arguments as SetStatusToNext, but the
            // shipment moves to the previous status.
            return UpdateToPreviousStatus(OFF_Id, SHI_Id, 0, 0, 0, 0, 0, 0, 0, USR_Id, sendPushMessage, STS_Id_Local);
        }

        /// <summary>
        /// Sets status of the shipment by explicit stetementd
        /// </summary>
        /// <param name="OFF_Id">Office identifier</param>
        /// <param name="SHI_Id">Shipment identifier</param>
        /// <param name="STS_Id">Status identifier</param>
        /// <param name="USR_Id">User identifier</param>
        /// <param name="SyncResponse">Sync response</param>
        /// <param name="resourceAssignment">Resource assignment identifier</param>
        /// <param name="SHI_LogPickupTime">Given logged pickup time</param>
        /// <param name="SHI_LogDeliveryTime">Given logged delivery time</param>
        /// <param name="sendPushMessage">Send push message to device flag</param>
        /// <returns>True if statis is changed successfully, otherwise false</returns>
        public bool SetStatus(int OFF_Id, int SHI_Id, int STS_Id, int USR_Id,
         bool SyncResponse, bool resourceAssignment, bool? sendPushMessage,
         bool routeOptimizationAction, DateTime? SHI_LogPickupTime = null,
         DateTime? SHI_LogDeliveryTime = null)
        {
            // Resource, session and route identifiers are zero-filled. SyncResponse is kept and
            // ValidateDriver is false.
            return SetStatus(OFF_Id, SHI_Id, STS_Id, USR_Id, 0, 0, 0, 0, 0, 0, 0, SyncResponse, false, resourceAssignment, SHI_LogPickupTime, SHI_LogDeliveryTime, sendPushMessage, "", routeOptimizationAction);
        }

        /// <summary>
        /// Sets status of the shipment by explicit stetementd
        /// </summary>
        /// <param name="OFF_Id">Office identifier</param>
        /// <param name="SHI_Id">Shipment identifier</param>
        /// <param name="STS_Id">Status identifier</param>
        /// <param name="USR_Id">User identifier</param>
        /// <param name="OFF_Id_Resource">Resource Office identifier</param>
        /// <param name="EMP_Id">Employee identifier</param>
        /// <param name="VHC_Id">Vehicle identifier</param>
        /// <param name="WSE_Id">Work Session identifier</param>
        /// <param name="SCO_Id">Shift Controll identifier</param>
        /// <param name="ROU_OFF_Id">Route Office identifier</param>
        /// <param name="ROU_Id">Route identifier</param>
        /// <param name="SyncResponse">Sync response</param>
        /// <param name="resourceAssignment">Resource assignment identifier</param>
        /// <param name="SHI_LogPickupTime">Given logged pickup time</param>
        /// <param name="SHI_LogDeliveryTime">Given logged delivery time</param>
        /// <param name="sendPushMessage">Send push message to device flag</param>
        /// <param name="callingSource">The calling method</param>
        /// <returns>True if statis is changed successfully, otherwise false</returns>
        public bool SetStatus(int OFF_Id, int SHI_Id, int STS_Id, int USR_Id, int OFF_Id_Resource, int EMP_Id,
         int VHC_Id, int WSE_Id, int SCO_Id, int ROU_OFF_Id, int ROU_Id,
         bool SyncResponse, bool resourceAssignment, bool? sendPushMessage, string callingSource, bool routeOptimizationAction,
         DateTime? SHI_LogPickupTime = null, DateTime? SHI_LogDeliveryTime = null)
        {
            // The caller's resource identifiers and calling source are kept, and ValidateDriver is
            // always false.
            return SetStatus(OFF_Id, SHI_Id, STS_Id, USR_Id, OFF_Id_Resource, EMP_Id, VHC_Id, WSE_Id, SCO_Id, ROU_OFF_Id, ROU_Id, SyncResponse, false, resourceAssignment, SHI_LogPickupTime, SHI_LogDeliveryTime, sendPushMessage, callingSource, routeOptimizationAction);
        }

        /// <summary>
        /// Sets status of the shipment by explicit stetementd
        /// </summary>
        /// <param name="OFF_Id">Office identifier</param>
        /// <param name="SHI_Id">Shipment identifier</param>
        /// <param name="STS_Id">Status identifier</param>
        /// <param name="USR_Id">User identifier</param>
        /// <param name="resourceAssignment">Resource assignment identifier</param>
        /// <param name="SHI_LogPickupTime">Given logged pickup time</param>
        /// <param name="SHI_LogDeliveryTime">Given logged delivery time</param>
        /// <param name="sendPushMessage">Send push message to device flag</param>
        /// <returns>True if statis is changed successfully, otherwise false</returns>
        public bool SetStatus(int OFF_Id, int SHI_Id, int STS_Id, int USR_Id, bool resourceAssignment, DateTime? SHI_LogPickupTime, DateTime? SHI_LogDeliveryTime, bool? sendPushMessage, bool routeOptimizationAction)
        {
            // SyncResponse and ValidateDriver are both false, and all resource and route
            // identifiers are 0.
            return SetStatus(OFF_Id, SHI_Id, STS_Id, USR_Id, 0, 0, 0, 0, 0, 0, 0, false, false, resourceAssignment, SHI_LogPickupTime, SHI_LogDeliveryTime, sendPushMessage, "", routeOptimizationAction);
        }

        /// <summary>
        /// Sets status of the shipment by explicit stetementd
        /// </summary>
        /// <param name="OFF_Id">Office identifier</param>
        /// <param name="SHI_Id">Shipment identifier</param>
        /// <param name="STS_Id">Status identifier</param>
        /// <param name="USR_Id">User identifier</param>
        /// <param name="OFF_Id_Resource">Resource Office identifier</param>
        /// <param name="EMP_Id">Employee identifier</param>
        /// <param name="VHC_Id">Vehicle identifier</param>
        /// <param name="WSE_Id">Work Session identifier</param>
        /// <param name="SCO_Id">Shift Controll identifier</param>
        /// <param name="ROU_OFF_Id">Route Office identifier</param>
        /// <param name="ROU_Id">Route identifier</param>
        /// <param name="SyncResponse">Returns resource sync response</param>
        /// <param name="ValidateDriver">Returns if driver should be validated</param>
        /// <param name="resourceAssignment">Resource assignment identifier</param>
        /// <param name="SHI_LogPickupTime">Given logged pickup time</param>
        /// <param name="SHI_LogDeliveryTime">Given logged delivery time</param>
        /// <param name="sendPushMessage">Send push message to device flag</param>
        /// <param name="callingSource">Caller flag</param>
        /// <returns>True if statis is changed successfully, otherwise false</returns>
        public bool SetStatus(int OFF_Id, int SHI_Id, int STS_Id, int USR_Id, int OFF_Id_Resource, int EMP_Id, int VHC_Id, int WSE_Id, int SCO_Id, int ROU_OFF_Id, int ROU_Id, bool SyncResponse, bool ValidateDriver, bool resourceAssignment, DateTime? SHI_LogPickupTime, DateTime? SHI_LogDeliveryTime, bool? sendPushMessage, string callingSource, bool routeOptimizationAction)
        {
            // Every SetStatus overload ends here, and only this overload lets a caller set
            // ValidateDriver.
            DataContainer result = _shipmentsDataSource.SetStatus(OFF_Id, SHI_Id, STS_Id, USR_Id, OFF_Id_Resource, EMP_Id, VHC_Id, WSE_Id, SCO_Id, ROU_OFF_Id, ROU_Id, SyncResponse, ValidateDriver, resourceAssignment, SHI_LogPickupTime, SHI_LogDeliveryTime, sendPushMessage, callingSource, routeOptimizationAction);
            return UpdateResult(result, true);
        }

        /// <summary>
        /// Sets status of the shipment to final state
        /// </summary>
        /// <param name="OFF_Id">Office identifier</param>
        /// <param name="SHI_Id">Shipment identifier</param>
        /// <param name="USR_Id">User identifier</param>
        /// <param name="sendPushMessage">Send push message to device flag</param>
        /// <param name="SHI_LogDeliveryTime">Given logged delivery time</param>
        /// <returns>True if statis is changed successfully, otherwise false</returns>
        public bool SetStatusToFinal(int OFF_Id, int SHI_Id, int USR_Id, bool? sendPushMessage, DateTime? SHI_LogDeliveryTime)
        {
            DataContainer result = _shipmentsDataSource.SetStatusToFinal(OFF_Id, SHI_Id, USR_Id, sendPushMessage, SHI_LogDeliveryTime);
            return UpdateResult(result, true);
        }

        /// <summary>
        /// Sets status of the shipment to Pickup state
        /// </summary>
        /// <param name="OFF_Id">Office identifier</param>
        /// <param name="SHI_Id">Shipment identifier</param>
        /// <param name="USR_Id">User identifier</param>
        /// <param name="sendPushMessage">Send push message to device flag</param>
        /// <param name="SHI_LogPickupTime">Given logged pickup time</param>
        /// <returns>True if statis is changed successfully, otherwise false</returns>
        public bool SetStatusToPickup(int OFF_Id, int SHI_Id, int USR_Id, bool? sendPushMessage, DateTime? SHI_LogPickupTime)
        {
            DataContainer result = _shipmentsDataSource.SetStatusToPickup(OFF_Id, SHI_Id, USR_Id, sendPushMessage, SHI_LogPickupTime);
            return UpdateResult(result, true);
        }

        /// <summary>
        /// Sets status of the shipment to Pickup state
        /// </summary>
        /// <param name="OFF_Id">Office identifier</param>
        /// <param name="SHI_Id">Shipment identifier</param>
        /// <param name="OFF_Id_Resource">Resource Office identifier</param>
        /// <param name="EMP_Id">Employee identifier</param>
        /// <param name="VHC_Id">Vehicle identifier</param>
        /// <param name="SCO_Id">Shift Controll identifier</param>
        /// <param name="USR_Id">User identifier</param>
        /// <param name="sendPushMessage">Send push message to device flag</param>
        /// <param name="SHI_LogPickupTime">Given logged pickup time</param>
        /// <returns>True if statis is changed successfully, otherwise false</returns>
        public bool SetStatusToPickup(int OFF_Id, int SHI_Id, int OFF_Id_Resource, int EMP_Id, int VHC_Id, int SCO_Id, int USR_Id, bool? sendPushMessage, DateTime? SHI_LogPickupTime)
        {
            // The resource-aware variant calls a separate data source method rather than the plain
            // SetStatusToPickup.
            DataContainer result = _shipmentsDataSource.SetStatusToPickupWithResource(OFF_Id, SHI_Id, OFF_Id_Resource, EMP_Id, VHC_Id, SCO_Id, USR_Id, sendPushMessage, SHI_LogPickupTime);
            return UpdateResult(result, true);
        }

        /// <summary>
        /// Sets status of the shipment to Delivery state
        /// </summary>
        /// <param name="OFF_Id">Office identifier</param>
        /// <param name="SHI_Id">Shipment identifier</param>
        /// <param name="USR_Id">User identifier</param>
        /// <param name="sendPushMessage">Send push message to device flag</param>
        /// <param name="SHI_LogDeliveryTime">Given logged delivery time</param>
        /// <returns>True if status is successfully set, otherwise false</returns>
        public bool SetStatusToDelivery(int OFF_Id, int SHI_Id, int USR_Id, bool? sendPushMessage, DateTime? SHI_LogDeliveryTime)
        {
            DataContainer result = _shipmentsDataSource.SetStatusToDelivery(OFF_Id, SHI_Id, USR_Id, sendPushMessage, SHI_LogDeliveryTime);
            return UpdateResult(result, true);
        }

        /// <summary>
        /// Sets status of the shipment to Delivery state
        /// </summary>
        /// <param name="OFF_Id">Office identifier</param>
        /// <param name="SHI_Id">Shipment identifier</param>
        /// <param name="OFF_Id_Resource">Resource Office identifier</param>
        /// <param name="EMP_Id">Employee identifier</param>
        /// <param name="VHC_Id">Vehicle identifier</param>
        /// <param name="SCO_Id">Shiftcontol identifier</param>
        /// <param name="USR_Id">User identifier</param>
        /// <param name="sendPushMessage">Send push message to device flag</param>
        /// <param name="SHI_LogDeliveryTime">Given logged delivery time</param>
        /// <returns>True if status is successfully set, otherwise false</returns>
        public bool SetStatusToDelivery(int OFF_Id, int SHI_Id, int OFF_Id_Resource, int EMP_Id, int VHC_Id, int SCO_Id, int USR_Id, bool? sendPushMessage, DateTime? SHI_LogDeliveryTime)
        {
            // The resource-aware variant calls a separate data source method rather than the plain
            // SetStatusToDelivery.
            DataContainer result = _shipmentsDataSource.SetStatusToDeliveryWithResource(OFF_Id, SHI_Id, OFF_Id_Resource, EMP_Id, VHC_Id, SCO_Id, USR_Id, sendPushMessage, SHI_LogDeliveryTime);
            return UpdateResult(result, true);
        }

        /// <summary>
        /// Sets sync status
        /// </summary>
        /// <param name="OFF_Id">Office identifier</param>
        /// <param name="SHI_Id">Shipment identifier</param>
        /// <param name="SSS_Id">Sync gateway status</param>
        /// <param name="USR_Id">User identifier</param>
        /// <returns>True if sync status is successfully set, otherwise false</returns>
        public bool SetSyncStatus(int OFF_Id, int SHI_Id, int SSS_Id, int USR_Id)
        {
            DataContainer result = _shipmentsDataSource.SetSyncStatus(OFF_Id, SHI_Id, SSS_Id, USR_Id);
            return UpdateResult(result, true);
        }

        /// <summary>
        /// Seta meesge has been delivered to driver message state on server
        /// </summary>
        /// <param name="OFF_Id">Office identifier</param>
        /// <param name="SHI_Id">Shipment identifier</param>
        /// <param name="USR_Id">User identifier</param>
        /// <returns>True if state is set successfully, otherwise false</returns>
        public bool MessageDelivered(int OFF_Id, int SHI_Id, int USR_Id)
        {
            // MessageDelivered, Accept and Reject share one data source call and differ only in
            // the driver message status they pass.
            DataContainer result = _shipmentsDataSource.SetDriverMessageStatus(OFF_Id, SHI_Id, DMS_DriverMessageStatus.Delivered, USR_Id);
            return UpdateResult(result, true);
        }

        /// <summary>
        /// Sets current shipment as accepted on server
        /// </summary>
        /// <param name="OFF_Id">Office identifier</param>
        /// <param name="SHI_Id">Shipment identifier</param>
        /// <param name="USR_Id">User identifier</param>
        /// <returns>True if state is set successfully, otherwise false</returns>
        public bool Accept(int OFF_Id, int SHI_Id, int USR_Id)
        {
            DataContainer result = _shipmentsDataSource.SetDriverMessageStatus(OFF_Id, SHI_Id, DMS_DriverMessageStatus.Accepted, USR_Id);
            return UpdateResult(result, true);
        }

        /// <summary>
        /// Sets current shipment as rejected on server
        /// </summary>
        /// <param name="OFF_Id">Office identifier</param>
        /// <param name="SHI_Id">Shipment identifier</param>
        /// <param name="USR_Id">User identifier</param>
        /// <returns>True if state is set successfully, otherwise false</returns>
        public bool Reject(int OFF_Id, int SHI_Id, int USR_Id)
        {
            DataContainer result = _shipmentsDataSource.SetDriverMessageStatus(OFF_Id, SHI_Id, DMS_DriverMessageStatus.Rejected, USR_Id);
            return UpdateResult(result, true);
        }

        /// <summary>
        /// Sets driver message for shipment on server
        /// </summary>
        /// <param name="OFF_Id">Office identifier</param>
        /// <param name="SHI_Id">Shipment identifier</param>
        /// <param name="DMS_Id">Driver message state identifier</param>
        /// <param name="USR_Id">User identifier</param>
        /// <returns>True if state is set successfully, otherwise false</returns>
        public bool SetDriverMessage(int OFF_Id, int SHI_Id, DMS_DriverMessageStatus DMS_Id, int USR_Id)
        {
            // This is the general form of MessageDelivered, Accept and Reject, with the status
            // supplied by the caller.
            DataContainer result = _shipmentsDataSource.SetDriverMessageStatus(OFF_Id, SHI_Id, DMS_Id, USR_Id);
            return UpdateResult(result, true);
        }

        /// <summary>
        /// Sets flag for shipment that has been sent Surfer confirmation for revoke shipment, on server
        /// </summary>
        /// <param name="OFF_Id">Office identifier</param>
        /// <param name="SHI_Id">Shipment identifier</param>
        /// <param name="EMP_Id">Employee identifier</param>
        /// <param name="VHC_Id">Vehicle identifier</param>
        /// <returns>True if state is set successfully, otherwise false</returns>
        public bool SetRevokeConfirmed(int OFF_Id, int SHI_Id, int EMP_Id, int VHC_Id)
        {
            DataContainer result = _shipmentsDataSource.SetRevokeConfirmed(OFF_Id, SHI_Id, EMP_Id, VHC_Id);
            return UpdateResult(result, true);
        }

        /// <summary>
        /// Check if assigned to resource
        /// </summary>
        public bool CheckAssignedToResource(int OFF_Id, int SHI_Id, int OFF_Id_Resource, int EMP_Id, int VHC_Id, int WSE_Id, int SCO_Id)
        {
            // This is a read-only check and is not passed through UpdateResult, so nothing is
            // pushed to the dispatch views.
            return _shipmentsDataSource.CheckAssignedToResource(OFF_Id, SHI_Id, OFF_Id_Resource, EMP_Id, VHC_Id, WSE_Id, SCO_Id);
        }

        /// <summary>
        /// Updates information for given id's in database
        /// </summary>
        /// <param name="OFF_Id">Office identifier</param>
        /// <param name="DEL_Id">Delivery identifier</param>
        /// <param name="reactivate">Overriding original reset behavior</param>
        /// <returns>True if information is updated for selected delivery</returns>
        [MethodAccess(ACL_AccessLevel.Modify)]
        public bool UpdateDispatchWindowDelivery(int OFF_Id, int DEL_Id, bool reactivate, List<int> oldREG_Ids = null)
        {
            //Call the datasource
            DataContainer result = _shipmentsDataSource.UpdateDispatchWindowDelivery(OFF_Id, DEL_Id, reactivate);

            // The old REG identifiers are attached to the container before UpdateResult, so they
            // travel with the pushed result. A null list from the default parameter passes through
            // unchanged.
            result.oldREG_Ids = oldREG_Ids;

            //Update result and return value
            return UpdateResult(result, true);
        }

        /// <summary>
        /// Updates dispatch window deliveries
        /// </summary>
        /// <param name="parameters">Dispatch window parameters</param>
        /// <returns>True if delivery is successfully updated, otherwise false</returns>
        [MethodAccess(ACL_AccessLevel.Modify)]
        public bool UpdateDispatchWindowDeliveries(List<UpdateDispatchWindowDeliveriesParameters> parameters)
        {
            //Update data information        
            DataContainer result = _shipmentsDataSource.UpdateDispatchWindowDeliveries(parameters);

            // Merges the old REG identifiers of every parameter into one list without duplicates.
            // For example, [1, 2] and [2, 3] become [1, 2, 3]. SelectMany enumerates each
            // OldREG_Ids, so every parameter must carry a non-null list, even if it is empty.
            result.oldREG_Ids = parameters.SelectMany(p => p.OldREG_Ids).Distinct().ToList();

            //Update result and return value
            return UpdateResult(result, true);
        }

        /// <summary>
        /// Like the other batch updates, this pushes one combined container for all parameters
        /// through UpdateResult.
        /// </summary>
        [MethodAccess(ACL_AccessLevel.Modify)]
        public bool UpdateAddressIndicies(List<AddressIndiciesParameters> parameters)
        {
            //Update data information        
            DataContainer result = _shipmentsDataSource.UpdateAddressIndicies(parameters);

            //Update result and return value
            return UpdateResult(result, true);
        }

        /// <summary>
        /// Updates delivery's container
        /// </summary>
        /// <param name="OFF_Id">Office identifier</param>
        /// <param name="SHI_Id">Shipment identifier</param>
        /// <param name="CON_Id">Container identifier</param>
        /// <returns>True if update was successfull, otherwise false</returns>
        public bool SetContainer(int OFF_Id, int SHI_Id, int CON_Id)
        {
            DataContainer result = _shipmentsDataSource.SetContainer(OFF_Id, SHI_Id, CON_Id);
            return UpdateResult(result, true);
        }

        /// <summary>
        /// Clears delivery's container
        /// </summary>
        /// <param name="OFF_Id">Office identifier</param>
        /// <param name="SHI_Id">Shipment identifier</param>
        /// <returns>True if update was successfull, otherwise false</returns>
        public bool ClearContainer(int OFF_Id, int SHI_Id)
        {
            DataContainer result = _shipmentsDataSource.ClearContainer(OFF_Id, SHI_Id);
            return UpdateResult(result, true);
        }

        /// <summary>
        /// Update problem
        /// </summary>
        /// <param name="OFF_Id">Office identifier</param>
        /// <param name="SHI_Id">Shipment identifier</param>
        /// <param name="SHI_Problem">Problem value true or false</param>
        /// <returns>True if problem is updated, otherwise false</returns>
        [MethodAccess(ACL_AccessLevel.Modify)]
        public bool UpdateProblem(int OFF_Id, int SHI_Id, bool SHI_Problem)
        {
            DataContainer result = _shipmentsDataSource.UpdateProblem(OFF_Id, SHI_Id, SHI_Problem);
            return UpdateResult(result, true);
        }

        /// <summary>
        /// Saves message for shipment
        /// </summary>
        /// <param name="OFF_Id">Office identifier</param>
        /// <param name="DEL_Id">Delivery identifier</param>
        /// <param name="DEL_Text">Delivery text</param>
        /// <param name="type">Message type code</param>
        /// <returns>True if message is successfully saved</returns>
        [MethodAccess(ACL_AccessLevel.Modify)]
        public bool SaveMessage(int OFF_Id, int DEL_Id, string DEL_Text, DispatchViewModel.MessageDisplayTypes type)
        {
            //Save message for shipment
            DataContainer result = _shipmentsDataSource.SaveMessage(OFF_Id, DEL_Id, DEL_Text, (int)type);

            //Update result and return
            return UpdateResult(result, true);
        }

        /// <summary>
        /// Set suggested resource assignment for deliveries
        /// </summary>
        /// <param name="parameters">Collection with parameters</param>
        /// <returns>Result of assignment operations</returns>
        public bool SetResourceSuggestion(List<ResourceSuggestionParameters> parameters)
        {
            //Set resource suggestion for deliveries
            DataContainer results = _shipmentsDataSource.SetResourceSuggestion(parameters);

            //Update result and return
            return UpdateResult(results, true);
        }

        /// <summary>
        /// Retrieves assignement status for given shipment
        /// </summary>
        /// <param name="OFF_Id">Office identifier</param>
        /// <param name="SHI_Id">Shipment identifier</param>
        /// <returns>Status for given shipment</returns>
        public int GetAssignStatusForShipment(int OFF_Id, int SHI_Id)
        {
            //return result
            return _shipmentsDataSource.GetAssignStatusForShipment(OFF_Id, SHI_Id);
        }

        /// <summary>
        /// Retrieves pickup status for given shipment
        /// </summary>
        /// <param name="OFF_Id">Office identifier</param>
        /// <param name="SHI_Id">Shipment identifier</param>
        /// <returns>Status for given shipment</returns>
        public int GetPickupStatusForShipment(int OFF_Id, int SHI_Id)
        {
            //return result
            return _shipmentsDataSource.GetPickupStatusForShipment(OFF_Id, SHI_Id);
        }

        /// <summary>
        /// Update late delivery flags for shipment
        /// </summary>
        /// <param name="OFF_Id">Office identifier</param>
        /// <param name="SHI_Id">Shipment identifier</param>
        /// <param name="SHI_LatePickupCleared">Verified pickup window flag</param>
        /// <param name="SHI_LateDeliveryCleared">Verified delivery window flag</param>
        /// <returns>True if update was successfull, otherwise false</returns>
        public bool SetLatePickupDeliveryFlags(int OFF_Id, int SHI_Id, bool SHI_LatePickupCleared, bool SHI_LateDeliveryCleared)
        {
            //Set late delivery flags
            DataContainer result = _shipmentsDataSource.SetLatePickupDeliveryFlags(OFF_Id, SHI_Id, SHI_LatePickupCleared, SHI_LateDeliveryCleared);

            //Return
            return UpdateResult(result, true);
        }

        /// <summary>
        /// Update late pickup flags for shipment
        /// </summary>
        /// <param name="OFF_Id">Office identifier</param>
        /// <param name="SHI_Id">Shipment identifier</param>
        /// <param name="SHI_LatePickupCleared">Verified pickup window flag</param>
        /// <returns>True if update was successfull, otherwise false</returns>
        public bool SetLatePickupFlag(int OFF_Id, int SHI_Id, bool SHI_LatePickupCleared)
        {
            //Set late pickup flag
            DataContainer result = _shipmentsDataSource.SetLatePickupFlag(OFF_Id, SHI_Id, SHI_LatePickupCleared);

            //Return
            return UpdateResult(result, true);
        }

        /// <summary>
        /// Update late delivery flags for shipment
        /// </summary>
        /// <param name="OFF_Id">Office identifier</param>
        /// <param name="SHI_Id">Shipment identifier</param>
        /// <param name="SHI_LateDeliveryCleared">Verified delivery window flag</param>
        /// <returns>True if update was successfull, otherwise false</returns>
        public bool SetLateDeliveryFlag(int OFF_Id, int SHI_Id, bool SHI_LateDeliveryCleared)
        {
            //Set late delivery flags
            DataContainer result = _shipmentsDataSource.SetLateDeliveryFlag(OFF_Id, SHI_Id, SHI_LateDeliveryCleared);

            //Return
            return UpdateResult(result, true);
        }

        /// <summary>
        /// Registers freight bill scan
        /// </summary>
        /// <param name="OFF_Id">Office identifier</param>
        /// <param name="DEL_Id">Delivery identifier</param>
        /// <param name="HUB_Id">Hub identifier</param>
        /// <param name="USR_Id">User identifier</param>
        /// <param name="OFF_Id_Resource">Resource Office identifier</param>
        /// <param name="EMP_Id">Employee identifier</param>
        /// <param name="VHC_Id">Vehicle identifier</param>
        /// <param name="SCO_Id">Shift Control identifier</param>
        /// <param name="PSY_Id">Freight bill scan type</param>
        /// <param name="undo">Undo flag</param>
        /// <param name="scanTime">Time of scan if available, otherwise null</param>
        /// <param name="FBS_Latitude">Scan location -Latitude</param>
        /// <param name="FBS_Longitude">Scan location -Longitude</param>
        /// <param name="FBS_Comment">Comment</param>
        /// <param name="FBS_Routes">Route informations</param>
        /// <param name="FBS_BatchId">Batch id informations</param>
        /// <returns>Identifiers of the registered freight bill scans</returns>
        public List<int> RegisterFreightBillScan(int OFF_Id, int DEL_Id, int HUB_Id, int USR_Id, int OFF_Id_Resource,
         int EMP_Id, int VHC_Id, int SCO_Id, PSY_PackageScanType PSY_Id,
         bool undo, DateTime? scanTime, decimal? FBS_Latitude, decimal? FBS_Longitude, string FBS_Comment, string FBS_Routes, int? FBS_BatchId)
        {
            return RegisterFreightBillScan(
                OFF_Id, DEL_Id, HUB_Id, USR_Id, OFF_Id_Resource,
                EMP_Id, VHC_Id, SCO_Id, PSY_Id, false,
                undo, scanTime, FBS_Latitude, FBS_Longitude, FBS_Comment, FBS_Routes, FBS_BatchId);
        }


        /// <summary>
        /// Registers freight bill scan
        /// </summary>
        /// <param name="OFF_Id">Office identifier</param>
        /// <param name="DEL_Id">Delivery identifier</param>
        /// <param name="HUB_Id">Hub identifier</param>
        /// <param name="USR_Id">User identifier</param>
        /// <param name="OFF_Id_Resource">Resource Office identifier</param>
        /// <param name="EMP_Id">Employee identifier</param>
        /// <param name="VHC_Id">Vehicle identifier</param>
        /// <param name="SCO_Id">Shift Control identifier</param>
        /// <param name="PSY_Id">Freight bill scan type</param>
        /// <param name="pod">Scan for POD</param>
        /// <param name="undo">Undo flag</param>
        /// <param name="scanTime">Time of scan if available, otherwise null</param>
        /// <param name="FBS_Latitude">Scan location -Latitude</param>
        /// <param name="FBS_Longitude">Scan location -Longitude</param>
        /// <param name="FBS_Comment">Comment</param>
        /// <param name="FBS_Routes">Route informations</param>
        /// <param name="FBS_BatchId">Batch id informations</param>
        /// <returns>Identifiers of the registered freight bill scans</returns>
        public List<int> RegisterFreightBillScan(int OFF_Id, int DEL_Id, int HUB_Id, int USR_Id, int OFF_Id_Resource,
         int EMP_Id, int VHC_Id, int SCO_Id, PSY_PackageScanType PSY_Id, bool pod,
         bool undo, DateTime? scanTime, decimal? FBS_Latitude, decimal? FBS_Longitude, string FBS_Comment, string FBS_Routes, int? FBS_BatchId)
        {
            // If the container holds no stubs or no scans, an empty list is returned.
            List<int> fbsIds = new List<int>();

            DataContainer result = _shipmentsDataSource.RegisterFreightBillScan(OFF_Id, DEL_Id, HUB_Id, USR_Id, OFF_Id_Resource,
            EMP_Id, VHC_Id, SCO_Id, pod, undo, PSY_Id, scanTime, FBS_Latitude, FBS_Longitude, FBS_Comment, FBS_Routes, FBS_BatchId);

            // UpdateResult runs before the scan identifiers are collected, and its outcome is
            // ignored. The identifiers are returned whether or not that step succeeded.
            UpdateResult(result, true);

            // Identifiers come from every scanning stub in stub order, then scan order within each
            // stub. For example, one stub with two scans and another with one scan give a list of
            // three identifiers.
            foreach (DeliveryScanningStub delivery in result.DeliveryScanningStubs)
            {
                foreach (FreightBillScan fbs in delivery.FreightBillScans)
                {
                    fbsIds.Add(fbs.FBS_Id);
                }
            }

            return fbsIds;
        }

        public List<int> RegisterFloorCheckFreightBillScan(int OFF_Id, int DEL_Id, int HUB_Id, int USR_Id, int OFF_Id_Resource,
         int EMP_Id, int VHC_Id, int SCO_Id, PSY_PackageScanType PSY_Id, DateTime? scanTime)
        {
            List<int> fbsIds = new List<int>();

            DataContainer result = _shipmentsDataSource.RegisterFloorCheckFreightBillScan(OFF_Id, DEL_Id, HUB_Id, USR_Id, OFF_Id_Resource,
            EMP_Id, VHC_Id, SCO_Id, PSY_Id, scanTime);

            // As with the freight bill scan above, UpdateResult's outcome does not affect the
            // returned identifiers.
            UpdateResult(result, true);

            // A null scan collection is treated as no scans, so the method returns an empty list
            // rather than throwing.
            if (result.FloorCheckFreightBillScans != null)
            {
                foreach (FloorCheckFreightBillScan fbs in result.FloorCheckFreightBillScans)
                {
                    fbsIds.Add(fbs.FBS_Id);
                }
            }

            return fbsIds;
        }

        /// <summary>
        /// Removes all deliveries from consignment scanning
        /// </summary>
        /// <param name="OFF_Id">Office identifier</param>
        /// <param name="DEL_Id_Consignment">Consignment identifier</param>
        /// <param name="USR_Id">User identifier</param>
        /// <returns>True if all scanning is canceled successfully</returns>
        public bool RemoveAllFromConsignment(int OFF_Id, int DEL_Id_Consignment, int USR_Id)
        {
            // Any exception from the data source or from UpdateResult is logged and reported as
            // false instead of propagating to the caller.
            try
            {
                DataContainer result = _shipmentsDataSource.RemoveAllFromConsignment(OFF_Id, DEL_Id_Consignment, USR_Id);
                return UpdateResult(result, true);
            }
            catch (Exception ex)
            {
                _cyritiaLogger.LogError(ex, "");
                return false;
            }
        }

        /// <summary>
        /// Remove consignment from consignment scanning
        /// </summary>
        /// <param name="OFF_Id">Office identifier</param>
        /// <param name="SHI_Id">Consignment identifier</param>
        /// <param name="USR_Id">User identifier</param>
        /// <returns>True if the shipment is removed, otherwise false</returns>
        public bool RemoveFromConsignment(int OFF_Id, int SHI_Id, int USR_Id, bool overrideReset = false)
        {
            // Exceptions are logged and turned into false, the same as in
            // RemoveAllFromConsignment.
            try
            {
                DataSet dataSet = _shipmentsDataSource.RemoveFromConsignment(OFF_Id, SHI_Id, USR_Id, overrideReset);

                // True means only that no exception was thrown. The returned data set is not
                // inspected, and UpdateResult is not called on this path.
                return true;
            }
            catch (Exception ex)
            {
                _cyritiaLogger.LogError(ex, "");
                return false;
            }
        }

        /// <summary>
        /// Sets home delivery notification flags to delivery passed in
        /// </summary>
        /// <param name="OFF_Id">Office identifier</param>
        /// <param name="DEL_Id">Delivery identifier</param>
        /// <param name="USR_Id">User identifier</param>
        /// <param name="dateSelectionMessageSent">date selection message flag</param>
        /// <param name="infoMessageSent">info message flag</param>
        /// <param name="timeWindowMessageSent">time window message flag</param>
        /// <param name="etaMessageSent">eta message flag</param>
        public bool SetHomeDeliveryMessageSentDateTime(int OFF_Id, int DEL_Id, int USR_Id, bool dateSelectionMessageSent, bool infoMessageSent, bool timeWindowMessageSent, bool etaMessageSent)
        {
            //Set delivery home delivery props
            DataContainer result = _shipmentsDataSource.SetHomeDeliveryMessageSentDateTime(OFF_Id, DEL_Id, USR_Id, dateSelectionMessageSent, infoMessageSent, timeWindowMessageSent, etaMessageSent);

            //Update result and return value
            return UpdateResult(result, true);
        }

        /// <summary>
        /// Sets DEL_AllowDeliveryNotHome property value to delivery passed in
        /// </summary>
        /// <param name="OFF_Id">Office identifier</param>
        /// <param name="DEL_Id">Delivery identifier</param>
        /// <param name="USR_Id">User identifier</param>
        public bool SetAllowDeliveryNotHome(int OFF_Id, int DEL_Id, int USR_Id, bool DEL_AllowDeliveryNotHome)
        {
            //Set delivery home delivery props
            DataContainer result = _shipmentsDataSource.SetAllowDeliveryNotHome(OFF_Id, DEL_Id, USR_Id, DEL_AllowDeliveryNotHome);

            //Update result and return value
            return UpdateResult(result, true);
        }

        /// <summary>
        /// Updates the shipment based on the informations of the assigned consignment (resource and pickup)
        /// </summary>
        /// <param name="OFF_Id">Office identifier</param>
        /// <param name="SHI_Id">Delivery identifier</param>
        /// <param name="USR_Id">User identifier</param>
        /// <returns>True if shipment is updated successfully, otherwise false</returns>
        [MethodAccess(ACL_AccessLevel.Modify)]
        public bool UpdateConsignedShipmentBasedOnConsignment(int OFF_Id, int SHI_Id, int USR_Id)
        {
            //Update shipment based on consignment
            DataContainer result = _shipmentsDataSource.UpdateConsignedShipmentBasedOnConsignment(OFF_Id, SHI_Id, USR_Id);

            //Update result and return value
            return UpdateResult(result, true);
        }

        /// <summary>
        /// Updates delivery invoice status according to given parameter
        /// </summary>
        /// <param name="OFF_Id">Office identifier</param>
        /// <param name="DEL_Id">Delivery identifier</param>
        /// <param name="DIS_Id">Delivery invoice status identifier</param>
        /// <returns>True if delivery invoice status got updated successfully</returns>
        [MethodAccess(ACL_AccessLevel.Modify)]
        public bool UpdateDeliveryInvoiceStatus(int OFF_Id, int DEL_Id, DIS_DeliveryInvoiceStatus DIS_Id)
        {
            //Update delivery invoice status
            DataContainer result = _shipmentsDataSource.UpdateDeliveryInvoiceStatus(OFF_Id, DEL_Id, (int)DIS_Id);

            //Update result and return
            return UpdateResult(result, true);
        }

        /// <summary>
        /// Save and notify culture lookup for employees and shipments
        /// </summary>
        /// <param name="OFF_Id">Office identifier</param>
        /// <param name="DEL_Id">Delivery identifier</param>
        /// <param name="rcus">List of all resourece credit unit lookups</param>
        /// <param name="shipments">List of all shipmenet lookups</param>
        /// <returns>True if culture lookup is successfully saved and driver notified, otherwise false</returns>
        [MethodAccess(ACL_AccessLevel.Modify)]
        public bool SaveLookupValuesAndNotify(int OFF_Id, int DEL_Id, List<ResourceCreditingUnitLookupValues> rcus, List<ShipmentLookupValues> shipments)
        {
            //save and notify lookup changes
            DataContainer result = _shipmentsDataSource.SaveLookupValues(OFF_Id, DEL_Id, rcus, shipments);

            //Update result and return
            return UpdateResult(result, true);
        }

        /// <summary>
        /// The cost calculated by the data source reaches the dispatch views only through
        /// UpdateResult.
        /// </summary>
        [MethodAccess(ACL_AccessLevel.Modify)]
        public bool CalculateCostByWorkingSession(int OFF_Id, int SHI_Id)
        {
            //Calculate cost by working session
            DataContainer result = _shipmentsDataSource.CalculateCostByWorkingSession(OFF_Id, SHI_Id);

            //Update result and return
            return UpdateResult(result, true);
        }

        #endregion

        #region constructor

        /// <summary>
        /// Shipment implementation constructor
        /// </summary>
        /// <param name="notificationRequestQueueSender">Notification request queue sender</param>
        /// <param name="workingSessionsDataSource">Working sessions datasource</param>
        /// <param name="shipmentsDataSource">Shipments data source</param>
        /// <param name="cyritiaLogger">Logger</param>
        public ShipmentImplementation(
            INotificationRequestQueueSender notificationRequestQueueSender,
            IWorkingSessions workingSessionsDataSource,
            IShipments shipmentsDataSource,
            ICyritiaLogger cyritiaLogger)
         : base(notificationRequestQueueSender)
        {
            // All three dependencies are stored as given. Nothing here checks them for null.
            _workingSessionsDataSource = workingSessionsDataSource;
            _shipmentsDataSource = shipmentsDataSource;
            _cyritiaLogger = cyritiaLogger;
        }

        #endregion
    }
}
