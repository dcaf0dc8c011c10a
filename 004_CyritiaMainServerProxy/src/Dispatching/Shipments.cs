/*
 * Forwards every IShipments operation to a remote endpoint and does no dispatching work locally.
 * Each method packs its arguments into a matching Shipments…Parameter object, pairs it with the
 * path "/DispatchingShipments/<method name>/", hands both to RestCall on the injected ICallerBase,
 * and returns that call's result. The only state is that caller, which the constructor sets.
 * Nothing is cached or validated here, no call order is required, and each argument, nulls
 * included, is placed on the parameter object exactly as given.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Model.Dispatch;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Dispatching;
using System;
using System.Data;
using Cyritia.Main.Api.Model.Parameters.Dispatching;
using System.Collections.Generic;

namespace Cyritia.Main.ServerProxy.Dispatching
{
    /// <summary>
    /// Implements IShipments by delegation. Each method's return type is also the generic argument
    /// it gives RestCall: DataContainer for most, DataSet for two, and bool or int for three
    /// queries. If an interface signature changes, that argument has to change with it.
    /// </summary>
    public class Shipments : IShipments
    {
        /// <summary>
        /// Every method uses this caller and it is never reassigned after construction, so all
        /// requests go through one caller and whatever setup that caller holds.
        /// </summary>
        private readonly ICallerBase _callerBase;
        /// <summary>
        /// The argument isn't checked for null here. A null would only show up as a
        /// NullReferenceException on the first method call, not when the object is built.
        /// </summary>
        public Shipments(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

        /// <summary>
        /// Worked example: GetSingleDelivery(5, 42, true) calls RestCall&lt;DataContainer&gt; with
        /// "/DispatchingShipments/GetSingleDelivery/" and a parameter holding OFF_Id 5, DEL_Id 42
        /// and increaseUpdateCounter true.
        /// </summary>
        public DataContainer GetSingleDelivery (int OFF_Id,int DEL_Id,bool increaseUpdateCounter)
         {
              // The path repeats the method name and ends in a slash, and every method below
              // follows the same pattern. Nothing links the string to the method at compile time,
              // so a rename on either side must be copied into the string by hand.
              return _callerBase.RestCall<DataContainer>("/DispatchingShipments/GetSingleDelivery/" , new ShipmentsGetSingleDeliveryParameter{ OFF_Id = OFF_Id, DEL_Id = DEL_Id, increaseUpdateCounter = increaseUpdateCounter } ); 
         }
         
         /// <summary>
         /// Differs from GetSingleDelivery only in taking SHI_Id instead of DEL_Id and having no
         /// increaseUpdateCounter flag. The lookup itself happens behind RestCall.
         /// </summary>
         public DataContainer GetSingleDeliveryByShipmentId (int OFF_Id,int SHI_Id)
         {
              return _callerBase.RestCall<DataContainer>("/DispatchingShipments/GetSingleDeliveryByShipmentId/" , new ShipmentsGetSingleDeliveryByShipmentIdParameter{ OFF_Id = OFF_Id, SHI_Id = SHI_Id } ); 
         }
         
         /// <summary>
         /// The list reference goes onto the parameter object without a null or empty check, so a
         /// null or empty list is forwarded unchanged.
         /// </summary>
         public DataContainer SetResourceSuggestion (List< ResourceSuggestionParameters> parameters)
         {
              return _callerBase.RestCall<DataContainer>("/DispatchingShipments/SetResourceSuggestion/" , new ShipmentsSetResourceSuggestionParameter{ parameters = parameters } ); 
         }
         
         /// <summary>
         /// Takes twenty arguments. SHI_LogPickupTime, SHI_LogDeliveryTime and sendPushMessage are
         /// nullable and a null reaches the parameter unchanged, so "not given" stays distinct from
         /// false or any date.
         /// </summary>
         public DataContainer Update (int OFF_Id,int SHI_Id,int STS_Id,int OFF_Id_Resource,int EMP_Id,int VHC_Id,int WSE_Id,int SCO_Id,int ROU_OFF_Id,int ROU_Id,int USR_Id,bool SyncResponse,bool ValidateDriver,bool ResourceAssignment,bool NoInitialStatusUpdate,DateTime? SHI_LogPickupTime,DateTime? SHI_LogDeliveryTime,bool? sendPushMessage,String callingSource,bool routeOptimizationAction)
         {
              // The initializer maps arguments by name, so the parameter object is always filled
              // correctly. Callers passing arguments by position, however, can silently swap
              // values between the many adjacent int parameters.
              return _callerBase.RestCall<DataContainer>("/DispatchingShipments/Update/" , new ShipmentsUpdateParameter{ OFF_Id = OFF_Id, SHI_Id = SHI_Id, STS_Id = STS_Id, OFF_Id_Resource = OFF_Id_Resource, EMP_Id = EMP_Id, VHC_Id = VHC_Id, WSE_Id = WSE_Id, SCO_Id = SCO_Id, ROU_OFF_Id = ROU_OFF_Id, ROU_Id = ROU_Id, USR_Id = USR_Id, SyncResponse = SyncResponse, ValidateDriver = ValidateDriver, ResourceAssignment = ResourceAssignment, NoInitialStatusUpdate = NoInitialStatusUpdate, SHI_LogPickupTime = SHI_LogPickupTime, SHI_LogDeliveryTime = SHI_LogDeliveryTime, sendPushMessage = sendPushMessage, callingSource = callingSource, routeOptimizationAction = routeOptimizationAction } ); 
         }
         
         /// <summary>
         /// The consignment is identified by DEL_Id_Consignment and the child by SHI_Id_Child. Both
         /// go out in one request together with STS_Id and USR_Id.
         /// </summary>
         public DataContainer UpdateConsignmentParent (int OFF_Id,int DEL_Id_Consignment,int SHI_Id_Child,int STS_Id,int USR_Id)
         {
              return _callerBase.RestCall<DataContainer>("/DispatchingShipments/UpdateConsignmentParent/" , new ShipmentsUpdateConsignmentParentParameter{ OFF_Id = OFF_Id, DEL_Id_Consignment = DEL_Id_Consignment, SHI_Id_Child = SHI_Id_Child, STS_Id = STS_Id, USR_Id = USR_Id } ); 
         }
         
         /// <summary>
         /// No comparison between the new resource and trailer pair and the _Current pair happens
         /// here. Both pairs and clearIfSame are sent together in one request.
         /// </summary>
         public DataContainer UpdateTrailer (int OFF_Id,int SHI_Id,int OFF_Id_Resource,int VHC_Id_Trailer,int OFF_Id_Resource_Current,int VHC_Id_Trailer_Current,bool clearIfSame)
         {
              return _callerBase.RestCall<DataContainer>("/DispatchingShipments/UpdateTrailer/" , new ShipmentsUpdateTrailerParameter{ OFF_Id = OFF_Id, SHI_Id = SHI_Id, OFF_Id_Resource = OFF_Id_Resource, VHC_Id_Trailer = VHC_Id_Trailer, OFF_Id_Resource_Current = OFF_Id_Resource_Current, VHC_Id_Trailer_Current = VHC_Id_Trailer_Current, clearIfSame = clearIfSame } ); 
         }
         
         /// <summary>
         /// keepResource is forwarded as a plain bool. sendPushMessage is bool?, so null is passed
         /// on as null rather than turned into false.
         /// </summary>
         public DataContainer UpdateToFirstStatus (int OFF_Id,int SHI_Id,int USR_Id,bool keepResource,bool? sendPushMessage)
         {
              return _callerBase.RestCall<DataContainer>("/DispatchingShipments/UpdateToFirstStatus/" , new ShipmentsUpdateToFirstStatusParameter{ OFF_Id = OFF_Id, SHI_Id = SHI_Id, USR_Id = USR_Id, keepResource = keepResource, sendPushMessage = sendPushMessage } ); 
         }
         
         /// <summary>
         /// UpdateToNextStatus and UpdateToPreviousStatus have identical signatures; only the path
         /// and parameter type differ. Calling the wrong one compiles fine but reaches the other
         /// endpoint.
         /// </summary>
         public DataContainer UpdateToNextStatus (int OFF_Id,int SHI_Id,int OFF_Id_Resource,int EMP_Id,int VHC_Id,int WSE_Id,int SCO_Id,int ROU_OFF_Id,int ROU_Id,int USR_Id,bool? sendPushMessage,int STS_Id_Local)
         {
              return _callerBase.RestCall<DataContainer>("/DispatchingShipments/UpdateToNextStatus/" , new ShipmentsUpdateToNextStatusParameter{ OFF_Id = OFF_Id, SHI_Id = SHI_Id, OFF_Id_Resource = OFF_Id_Resource, EMP_Id = EMP_Id, VHC_Id = VHC_Id, WSE_Id = WSE_Id, SCO_Id = SCO_Id, ROU_OFF_Id = ROU_OFF_Id, ROU_Id = ROU_Id, USR_Id = USR_Id, sendPushMessage = sendPushMessage, STS_Id_Local = STS_Id_Local } ); 
         }
         
         /// <summary>
         /// Identical argument list to UpdateToNextStatus, including STS_Id_Local as the last
         /// argument.
         /// </summary>
         public DataContainer UpdateToPreviousStatus (int OFF_Id,int SHI_Id,int OFF_Id_Resource,int EMP_Id,int VHC_Id,int WSE_Id,int SCO_Id,int ROU_OFF_Id,int ROU_Id,int USR_Id,bool? sendPushMessage,int STS_Id_Local)
         {
              return _callerBase.RestCall<DataContainer>("/DispatchingShipments/UpdateToPreviousStatus/" , new ShipmentsUpdateToPreviousStatusParameter{ OFF_Id = OFF_Id, SHI_Id = SHI_Id, OFF_Id_Resource = OFF_Id_Resource, EMP_Id = EMP_Id, VHC_Id = VHC_Id, WSE_Id = WSE_Id, SCO_Id = SCO_Id, ROU_OFF_Id = ROU_OFF_Id, ROU_Id = ROU_Id, USR_Id = USR_Id, sendPushMessage = sendPushMessage, STS_Id_Local = STS_Id_Local } ); 
         }
         
         /// <summary>
         /// UpdateToFinalStatus and UpdateToDeliveryStatus also share one signature, ending in
         /// SHI_LogDeliveryTime, so the compiler cannot catch a mix-up between them either.
         /// </summary>
         public DataContainer UpdateToFinalStatus (int OFF_Id,int SHI_Id,int OFF_Id_Resource,int EMP_Id,int VHC_Id,int WSE_Id,int SCO_Id,int ROU_OFF_Id,int ROU_Id,int USR_Id,bool? sendPushMessage,DateTime? SHI_LogDeliveryTime)
         {
              return _callerBase.RestCall<DataContainer>("/DispatchingShipments/UpdateToFinalStatus/" , new ShipmentsUpdateToFinalStatusParameter{ OFF_Id = OFF_Id, SHI_Id = SHI_Id, OFF_Id_Resource = OFF_Id_Resource, EMP_Id = EMP_Id, VHC_Id = VHC_Id, WSE_Id = WSE_Id, SCO_Id = SCO_Id, ROU_OFF_Id = ROU_OFF_Id, ROU_Id = ROU_Id, USR_Id = USR_Id, sendPushMessage = sendPushMessage, SHI_LogDeliveryTime = SHI_LogDeliveryTime } ); 
         }
         
         /// <summary>
         /// Same resource and route arguments as the other UpdateTo… methods, but the trailing time
         /// is SHI_LogPickupTime.
         /// </summary>
         public DataContainer UpdateToPickupStatus (int OFF_Id,int SHI_Id,int OFF_Id_Resource,int EMP_Id,int VHC_Id,int WSE_Id,int SCO_Id,int ROU_OFF_Id,int ROU_Id,int USR_Id,bool? sendPushMessage,DateTime? SHI_LogPickupTime)
         {
              return _callerBase.RestCall<DataContainer>("/DispatchingShipments/UpdateToPickupStatus/" , new ShipmentsUpdateToPickupStatusParameter{ OFF_Id = OFF_Id, SHI_Id = SHI_Id, OFF_Id_Resource = OFF_Id_Resource, EMP_Id = EMP_Id, VHC_Id = VHC_Id, WSE_Id = WSE_Id, SCO_Id = SCO_Id, ROU_OFF_Id = ROU_OFF_Id, ROU_Id = ROU_Id, USR_Id = USR_Id, sendPushMessage = sendPushMessage, SHI_LogPickupTime = SHI_LogPickupTime } ); 
         }
         
         public DataContainer UpdateToDeliveryStatus (int OFF_Id,int SHI_Id,int OFF_Id_Resource,int EMP_Id,int VHC_Id,int WSE_Id,int SCO_Id,int ROU_OFF_Id,int ROU_Id,int USR_Id,bool? sendPushMessage,DateTime? SHI_LogDeliveryTime)
         {
              return _callerBase.RestCall<DataContainer>("/DispatchingShipments/UpdateToDeliveryStatus/" , new ShipmentsUpdateToDeliveryStatusParameter{ OFF_Id = OFF_Id, SHI_Id = SHI_Id, OFF_Id_Resource = OFF_Id_Resource, EMP_Id = EMP_Id, VHC_Id = VHC_Id, WSE_Id = WSE_Id, SCO_Id = SCO_Id, ROU_OFF_Id = ROU_OFF_Id, ROU_Id = ROU_Id, USR_Id = USR_Id, sendPushMessage = sendPushMessage, SHI_LogDeliveryTime = SHI_LogDeliveryTime } ); 
         }
         
         /// <summary>
         /// The status value is passed as SSS_Id, a plain int, and forwarded without a range check.
         /// </summary>
         public DataContainer SetSyncStatus (int OFF_Id,int SHI_Id,int SSS_Id,int USR_Id)
         {
              return _callerBase.RestCall<DataContainer>("/DispatchingShipments/SetSyncStatus/" , new ShipmentsSetSyncStatusParameter{ OFF_Id = OFF_Id, SHI_Id = SHI_Id, SSS_Id = SSS_Id, USR_Id = USR_Id } ); 
         }
         
         /// <summary>
         /// Carries nearly the same data as Update but in a different order: USR_Id comes fourth
         /// here, while in Update it follows ROU_Id. The flag is spelled resourceAssignment, and
         /// there is no NoInitialStatusUpdate, so the two are not interchangeable by position.
         /// </summary>
         public DataContainer SetStatus (int OFF_Id,int SHI_Id,int STS_Id,int USR_Id,int OFF_Id_Resource,int EMP_Id,int VHC_Id,int WSE_Id,int SCO_Id,int ROU_OFF_Id,int ROU_Id,bool SyncResponse,bool ValidateDriver,bool resourceAssignment,DateTime? SHI_LogPickupTime,DateTime? SHI_LogDeliveryTime,bool? sendPushMessage,String callingSource,bool routeOptimizationAction)
         {
              return _callerBase.RestCall<DataContainer>("/DispatchingShipments/SetStatus/" , new ShipmentsSetStatusParameter{ OFF_Id = OFF_Id, SHI_Id = SHI_Id, STS_Id = STS_Id, USR_Id = USR_Id, OFF_Id_Resource = OFF_Id_Resource, EMP_Id = EMP_Id, VHC_Id = VHC_Id, WSE_Id = WSE_Id, SCO_Id = SCO_Id, ROU_OFF_Id = ROU_OFF_Id, ROU_Id = ROU_Id, SyncResponse = SyncResponse, ValidateDriver = ValidateDriver, resourceAssignment = resourceAssignment, SHI_LogPickupTime = SHI_LogPickupTime, SHI_LogDeliveryTime = SHI_LogDeliveryTime, sendPushMessage = sendPushMessage, callingSource = callingSource, routeOptimizationAction = routeOptimizationAction } ); 
         }
         
         /// <summary>
         /// SetStatusToFinal, SetStatusToPickup and SetStatusToDelivery send no resource arguments;
         /// only the ids, user, push flag and one optional time go out.
         /// </summary>
         public DataContainer SetStatusToFinal (int OFF_Id,int SHI_Id,int USR_Id,bool? sendPushMessage,DateTime? SHI_LogDeliveryTime)
         {
              return _callerBase.RestCall<DataContainer>("/DispatchingShipments/SetStatusToFinal/" , new ShipmentsSetStatusToFinalParameter{ OFF_Id = OFF_Id, SHI_Id = SHI_Id, USR_Id = USR_Id, sendPushMessage = sendPushMessage, SHI_LogDeliveryTime = SHI_LogDeliveryTime } ); 
         }
         
         public DataContainer SetStatusToPickup (int OFF_Id,int SHI_Id,int USR_Id,bool? sendPushMessage,DateTime? SHI_LogPickupTime)
         {
              return _callerBase.RestCall<DataContainer>("/DispatchingShipments/SetStatusToPickup/" , new ShipmentsSetStatusToPickupParameter{ OFF_Id = OFF_Id, SHI_Id = SHI_Id, USR_Id = USR_Id, sendPushMessage = sendPushMessage, SHI_LogPickupTime = SHI_LogPickupTime } ); 
         }
         
         /// <summary>
         /// Adds OFF_Id_Resource, EMP_Id, VHC_Id and SCO_Id to the plain pickup variant. There is
         /// no WSE_Id or route argument, unlike UpdateToPickupStatus.
         /// </summary>
         public DataContainer SetStatusToPickupWithResource (int OFF_Id,int SHI_Id,int OFF_Id_Resource,int EMP_Id,int VHC_Id,int SCO_Id,int USR_Id,bool? sendPushMessage,DateTime? SHI_LogPickupTime)
         {
              return _callerBase.RestCall<DataContainer>("/DispatchingShipments/SetStatusToPickupWithResource/" , new ShipmentsSetStatusToPickupWithResourceParameter{ OFF_Id = OFF_Id, SHI_Id = SHI_Id, OFF_Id_Resource = OFF_Id_Resource, EMP_Id = EMP_Id, VHC_Id = VHC_Id, SCO_Id = SCO_Id, USR_Id = USR_Id, sendPushMessage = sendPushMessage, SHI_LogPickupTime = SHI_LogPickupTime } ); 
         }
         
         public DataContainer SetStatusToDelivery (int OFF_Id,int SHI_Id,int USR_Id,bool? sendPushMessage,DateTime? SHI_LogDeliveryTime)
         {
              return _callerBase.RestCall<DataContainer>("/DispatchingShipments/SetStatusToDelivery/" , new ShipmentsSetStatusToDeliveryParameter{ OFF_Id = OFF_Id, SHI_Id = SHI_Id, USR_Id = USR_Id, sendPushMessage = sendPushMessage, SHI_LogDeliveryTime = SHI_LogDeliveryTime } ); 
         }
         
         /// <summary>
         /// Mirrors SetStatusToPickupWithResource argument for argument, except that the time sent
         /// is SHI_LogDeliveryTime.
         /// </summary>
         public DataContainer SetStatusToDeliveryWithResource (int OFF_Id,int SHI_Id,int OFF_Id_Resource,int EMP_Id,int VHC_Id,int SCO_Id,int USR_Id,bool? sendPushMessage,DateTime? SHI_LogDeliveryTime)
         {
              return _callerBase.RestCall<DataContainer>("/DispatchingShipments/SetStatusToDeliveryWithResource/" , new ShipmentsSetStatusToDeliveryWithResourceParameter{ OFF_Id = OFF_Id, SHI_Id = SHI_Id, OFF_Id_Resource = OFF_Id_Resource, EMP_Id = EMP_Id, VHC_Id = VHC_Id, SCO_Id = SCO_Id, USR_Id = USR_Id, sendPushMessage = sendPushMessage, SHI_LogDeliveryTime = SHI_LogDeliveryTime } ); 
         }
         
         /// <summary>
         /// Single-delivery form. UpdateDispatchWindowDeliveries below sends a whole list in one
         /// request instead of one call per delivery.
         /// </summary>
         public DataContainer UpdateDispatchWindowDelivery (int OFF_Id,int DEL_Id,bool reactivate)
         {
              return _callerBase.RestCall<DataContainer>("/DispatchingShipments/UpdateDispatchWindowDelivery/" , new ShipmentsUpdateDispatchWindowDeliveryParameter{ OFF_Id = OFF_Id, DEL_Id = DEL_Id, reactivate = reactivate } ); 
         }
         
         /// <summary>
         /// As with the other list methods, a null or empty list is forwarded without a check.
         /// </summary>
         public DataContainer UpdateDispatchWindowDeliveries (List< UpdateDispatchWindowDeliveriesParameters> parameters)
         {
              return _callerBase.RestCall<DataContainer>("/DispatchingShipments/UpdateDispatchWindowDeliveries/" , new ShipmentsUpdateDispatchWindowDeliveriesParameter{ parameters = parameters } ); 
         }
         
         /// <summary>
         /// DMS_Id is typed as DMS_DriverMessageStatus rather than int and is passed through as
         /// that type.
         /// </summary>
         public DataContainer SetDriverMessageStatus (int OFF_Id,int SHI_Id,DMS_DriverMessageStatus DMS_Id,int USR_Id)
         {
              return _callerBase.RestCall<DataContainer>("/DispatchingShipments/SetDriverMessageStatus/" , new ShipmentsSetDriverMessageStatusParameter{ OFF_Id = OFF_Id, SHI_Id = SHI_Id, DMS_Id = DMS_Id, USR_Id = USR_Id } ); 
         }
         
         /// <summary>
         /// Unlike most setters here it takes no USR_Id; only the two ids plus EMP_Id and VHC_Id
         /// are sent.
         /// </summary>
         public DataContainer SetRevokeConfirmed (int OFF_Id,int SHI_Id,int EMP_Id,int VHC_Id)
         {
              return _callerBase.RestCall<DataContainer>("/DispatchingShipments/SetRevokeConfirmed/" , new ShipmentsSetRevokeConfirmedParameter{ OFF_Id = OFF_Id, SHI_Id = SHI_Id, EMP_Id = EMP_Id, VHC_Id = VHC_Id } ); 
         }
         
         /// <summary>
         /// Returns a DataSet rather than a DataContainer. TimeoutMin goes out unchecked, so zero
         /// or a negative value reaches the endpoint as given.
         /// </summary>
         public DataSet GetTimedOut (int OFF_Id,int TimeoutMin,bool affectOnlyLoggedOnResources)
         {
              return _callerBase.RestCall<DataSet>("/DispatchingShipments/GetTimedOut/" , new ShipmentsGetTimedOutParameter{ OFF_Id = OFF_Id, TimeoutMin = TimeoutMin, affectOnlyLoggedOnResources = affectOnlyLoggedOnResources } ); 
         }
         
         /// <summary>
         /// RestCall&lt;bool&gt; fixes the result as a non-nullable bool, so callers get true or
         /// false and never null from this signature.
         /// </summary>
         public bool CheckAssignedToResource (int OFF_Id,int SHI_Id,int OFF_Id_Resource,int EMP_Id,int VHC_Id,int WSE_Id,int SCO_Id)
         {
              return _callerBase.RestCall<bool>("/DispatchingShipments/CheckAssignedToResource/" , new ShipmentsCheckAssignedToResourceParameter{ OFF_Id = OFF_Id, SHI_Id = SHI_Id, OFF_Id_Resource = OFF_Id_Resource, EMP_Id = EMP_Id, VHC_Id = VHC_Id, WSE_Id = WSE_Id, SCO_Id = SCO_Id } ); 
         }
         
         /// <summary>
         /// The list is forwarded unchanged, with no check for null, empty or duplicate entries.
         /// </summary>
         public DataContainer UpdateAddressIndicies (List< AddressIndiciesParameters> parameters)
         {
              return _callerBase.RestCall<DataContainer>("/DispatchingShipments/UpdateAddressIndicies/" , new ShipmentsUpdateAddressIndiciesParameter{ parameters = parameters } ); 
         }
         
         /// <summary>
         /// SetContainer and ClearContainer form a pair. Clearing sends only OFF_Id and SHI_Id and
         /// no CON_Id.
         /// </summary>
         public DataContainer SetContainer (int OFF_Id,int SHI_Id,int CON_Id)
         {
              return _callerBase.RestCall<DataContainer>("/DispatchingShipments/SetContainer/" , new ShipmentsSetContainerParameter{ OFF_Id = OFF_Id, SHI_Id = SHI_Id, CON_Id = CON_Id } ); 
         }
         
         public DataContainer ClearContainer (int OFF_Id,int SHI_Id)
         {
              return _callerBase.RestCall<DataContainer>("/DispatchingShipments/ClearContainer/" , new ShipmentsClearContainerParameter{ OFF_Id = OFF_Id, SHI_Id = SHI_Id } ); 
         }
         
         /// <summary>
         /// DEL_Text may be null or empty and is forwarded as is. type is a plain int sent without
         /// a range check.
         /// </summary>
         public DataContainer SaveMessage (int OFF_Id,int DEL_Id,String DEL_Text,int type)
         {
              return _callerBase.RestCall<DataContainer>("/DispatchingShipments/SaveMessage/" , new ShipmentsSaveMessageParameter{ OFF_Id = OFF_Id, DEL_Id = DEL_Id, DEL_Text = DEL_Text, type = type } ); 
         }
         
         /// <summary>
         /// Returns an int through RestCall&lt;int&gt;. GetAssignStatusForShipment below has the
         /// same shape on its own path.
         /// </summary>
         public int GetPickupStatusForShipment (int OFF_Id,int SHI_Id)
         {
              return _callerBase.RestCall<int>("/DispatchingShipments/GetPickupStatusForShipment/" , new ShipmentsGetPickupStatusForShipmentParameter{ OFF_Id = OFF_Id, SHI_Id = SHI_Id } ); 
         }
         
         public int GetAssignStatusForShipment (int OFF_Id,int SHI_Id)
         {
              return _callerBase.RestCall<int>("/DispatchingShipments/GetAssignStatusForShipment/" , new ShipmentsGetAssignStatusForShipmentParameter{ OFF_Id = OFF_Id, SHI_Id = SHI_Id } ); 
         }
         
         /// <summary>
         /// SHI_Problem is sent as given, whether true or false.
         /// </summary>
         public DataContainer UpdateProblem (int OFF_Id,int SHI_Id,bool SHI_Problem)
         {
              return _callerBase.RestCall<DataContainer>("/DispatchingShipments/UpdateProblem/" , new ShipmentsUpdateProblemParameter{ OFF_Id = OFF_Id, SHI_Id = SHI_Id, SHI_Problem = SHI_Problem } ); 
         }
         
         /// <summary>
         /// Sends both late-clear flags in one request. SetLatePickupFlag and SetLateDeliveryFlag
         /// each send just one, so the other flag is left out of that request entirely.
         /// </summary>
         public DataContainer SetLatePickupDeliveryFlags (int OFF_Id,int SHI_Id,bool SHI_LatePickupCleared,bool SHI_LateDeliveryCleared)
         {
              return _callerBase.RestCall<DataContainer>("/DispatchingShipments/SetLatePickupDeliveryFlags/" , new ShipmentsSetLatePickupDeliveryFlagsParameter{ OFF_Id = OFF_Id, SHI_Id = SHI_Id, SHI_LatePickupCleared = SHI_LatePickupCleared, SHI_LateDeliveryCleared = SHI_LateDeliveryCleared } ); 
         }
         
         public DataContainer SetLatePickupFlag (int OFF_Id,int SHI_Id,bool SHI_LatePickupCleared)
         {
              return _callerBase.RestCall<DataContainer>("/DispatchingShipments/SetLatePickupFlag/" , new ShipmentsSetLatePickupFlagParameter{ OFF_Id = OFF_Id, SHI_Id = SHI_Id, SHI_LatePickupCleared = SHI_LatePickupCleared } ); 
         }
         
         public DataContainer SetLateDeliveryFlag (int OFF_Id,int SHI_Id,bool SHI_LateDeliveryCleared)
         {
              return _callerBase.RestCall<DataContainer>("/DispatchingShipments/SetLateDeliveryFlag/" , new ShipmentsSetLateDeliveryFlagParameter{ OFF_Id = OFF_Id, SHI_Id = SHI_Id, SHI_LateDeliveryCleared = SHI_LateDeliveryCleared } ); 
         }
         
         /// <summary>
         /// Takes seventeen arguments. scanTime, FBS_Latitude, FBS_Longitude and FBS_BatchId are
         /// nullable and FBS_Comment and FBS_Routes are strings, all forwarded unchanged; undo is
         /// sent on the same path as a normal scan.
         /// </summary>
         public DataContainer RegisterFreightBillScan (int OFF_Id,int DEL_Id,int HUB_Id,int USR_Id,int OFF_Id_Resource,int EMP_Id,int VHC_Id,int SCO_Id,bool FBS_Pod,bool undo,PSY_PackageScanType PSY_Id,DateTime? scanTime,decimal? FBS_Latitude,decimal? FBS_Longitude,String FBS_Comment,string FBS_Routes,int? FBS_BatchId)
         {
              return _callerBase.RestCall<DataContainer>("/DispatchingShipments/RegisterFreightBillScan/" , new ShipmentsRegisterFreightBillScanParameter{ OFF_Id = OFF_Id, DEL_Id = DEL_Id, HUB_Id = HUB_Id, USR_Id = USR_Id, OFF_Id_Resource = OFF_Id_Resource, EMP_Id = EMP_Id, VHC_Id = VHC_Id, SCO_Id = SCO_Id, FBS_Pod = FBS_Pod, undo = undo, PSY_Id = PSY_Id, scanTime = scanTime, FBS_Latitude = FBS_Latitude, FBS_Longitude = FBS_Longitude, FBS_Comment = FBS_Comment, FBS_Routes = FBS_Routes, FBS_BatchId = FBS_BatchId } ); 
         }
         
         /// <summary>
         /// A narrower scan call: it lacks FBS_Pod, undo, the coordinates, comment, routes and
         /// batch id, and keeps the resource ids, PSY_Id and scanTime.
         /// </summary>
         public DataContainer RegisterFloorCheckFreightBillScan (int OFF_Id,int DEL_Id,int HUB_Id,int USR_Id,int OFF_Id_Resource,int EMP_Id,int VHC_Id,int SCO_Id,PSY_PackageScanType PSY_Id,DateTime? scanTime)
         {
              return _callerBase.RestCall<DataContainer>("/DispatchingShipments/RegisterFloorCheckFreightBillScan/" , new ShipmentsRegisterFloorCheckFreightBillScanParameter{ OFF_Id = OFF_Id, DEL_Id = DEL_Id, HUB_Id = HUB_Id, USR_Id = USR_Id, OFF_Id_Resource = OFF_Id_Resource, EMP_Id = EMP_Id, VHC_Id = VHC_Id, SCO_Id = SCO_Id, PSY_Id = PSY_Id, scanTime = scanTime } ); 
         }
         
         /// <summary>
         /// Returns a DataSet, while RemoveAllFromConsignment returns a DataContainer, so callers
         /// of the two read different result types.
         /// </summary>
         public DataSet RemoveFromConsignment (int OFF_Id,int SHI_Id,int USR_Id,bool overrideReset)
         {
              return _callerBase.RestCall<DataSet>("/DispatchingShipments/RemoveFromConsignment/" , new ShipmentsRemoveFromConsignmentParameter{ OFF_Id = OFF_Id, SHI_Id = SHI_Id, USR_Id = USR_Id, overrideReset = overrideReset } ); 
         }
         
         /// <summary>
         /// Identifies the consignment by DEL_Id_Consignment and carries no per-shipment id.
         /// </summary>
         public DataContainer RemoveAllFromConsignment (int OFF_Id,int DEL_Id_Consignment,int USR_Id)
         {
              return _callerBase.RestCall<DataContainer>("/DispatchingShipments/RemoveAllFromConsignment/" , new ShipmentsRemoveAllFromConsignmentParameter{ OFF_Id = OFF_Id, DEL_Id_Consignment = DEL_Id_Consignment, USR_Id = USR_Id } ); 
         }
         
         /// <summary>
         /// Each of the four message flags is forwarded on its own, so any combination, including
         /// all false, is sent as given.
         /// </summary>
         public DataContainer SetHomeDeliveryMessageSentDateTime (int OFF_Id,int DEL_Id,int USR_Id,bool dateSelectionMessageSent,bool infoMessageSent,bool timeWindowMessageSent,bool etaMessageSent)
         {
              return _callerBase.RestCall<DataContainer>("/DispatchingShipments/SetHomeDeliveryMessageSentDateTime/" , new ShipmentsSetHomeDeliveryMessageSentDateTimeParameter{ OFF_Id = OFF_Id, DEL_Id = DEL_Id, USR_Id = USR_Id, dateSelectionMessageSent = dateSelectionMessageSent, infoMessageSent = infoMessageSent, timeWindowMessageSent = timeWindowMessageSent, etaMessageSent = etaMessageSent } ); 
         }
         
         public DataContainer SetAllowDeliveryNotHome (int OFF_Id,int DEL_Id,int USR_Id,bool DEL_AllowDeliveryNotHome)
         {
              return _callerBase.RestCall<DataContainer>("/DispatchingShipments/SetAllowDeliveryNotHome/" , new ShipmentsSetAllowDeliveryNotHomeParameter{ OFF_Id = OFF_Id, DEL_Id = DEL_Id, USR_Id = USR_Id, DEL_AllowDeliveryNotHome = DEL_AllowDeliveryNotHome } ); 
         }
         
         /// <summary>
         /// Sends only OFF_Id, SHI_Id and USR_Id.
         /// </summary>
         public DataContainer UpdateConsignedShipmentBasedOnConsignment (int OFF_Id,int SHI_Id,int USR_Id)
         {
              return _callerBase.RestCall<DataContainer>("/DispatchingShipments/UpdateConsignedShipmentBasedOnConsignment/" , new ShipmentsUpdateConsignedShipmentBasedOnConsignmentParameter{ OFF_Id = OFF_Id, SHI_Id = SHI_Id, USR_Id = USR_Id } ); 
         }
         
         /// <summary>
         /// DIS_Id is a plain int forwarded without a range check.
         /// </summary>
         public DataContainer UpdateDeliveryInvoiceStatus (int OFF_Id,int DEL_Id,int DIS_Id)
         {
              return _callerBase.RestCall<DataContainer>("/DispatchingShipments/UpdateDeliveryInvoiceStatus/" , new ShipmentsUpdateDeliveryInvoiceStatusParameter{ OFF_Id = OFF_Id, DEL_Id = DEL_Id, DIS_Id = DIS_Id } ); 
         }
         
         /// <summary>
         /// Carries two lists in one request, rcus and shipments. Either may be null or empty and
         /// is forwarded without a check.
         /// </summary>
         public DataContainer SaveLookupValues (int OFF_Id,int DEL_Id,List< ResourceCreditingUnitLookupValues> rcus,List< ShipmentLookupValues> shipments)
         {
              return _callerBase.RestCall<DataContainer>("/DispatchingShipments/SaveLookupValues/" , new ShipmentsSaveLookupValuesParameter{ OFF_Id = OFF_Id, DEL_Id = DEL_Id, rcus = rcus, shipments = shipments } ); 
         }
         
         /// <summary>
         /// A computation request that takes just the two ids. RestCall does the work and returns a
         /// DataContainer.
         /// </summary>
         public DataContainer CalculateCostByWorkingSession (int OFF_Id,int SHI_Id)
         {
              return _callerBase.RestCall<DataContainer>("/DispatchingShipments/CalculateCostByWorkingSession/" , new ShipmentsCalculateCostByWorkingSessionParameter{ OFF_Id = OFF_Id, SHI_Id = SHI_Id } ); 
         }
    }
} 
