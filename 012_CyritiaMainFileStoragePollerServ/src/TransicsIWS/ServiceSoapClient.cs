#pragma warning disable 1591

namespace Cyritia.Main.FileStorage.PollerService.TransicsIWS {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    public class ServiceSoapClient : System.ServiceModel.ClientBase<ServiceSoap>, ServiceSoap {
        
        public ServiceSoapClient(EndpointConfiguration endpointConfiguration) : 
                base(ServiceSoapClient.GetBindingForEndpoint(endpointConfiguration), ServiceSoapClient.GetEndpointAddress(endpointConfiguration)) {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }
        
        public ServiceSoapClient(EndpointConfiguration endpointConfiguration, string remoteAddress) : 
                base(ServiceSoapClient.GetBindingForEndpoint(endpointConfiguration), new System.ServiceModel.EndpointAddress(remoteAddress)) {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }
        
        public ServiceSoapClient(EndpointConfiguration endpointConfiguration, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(ServiceSoapClient.GetBindingForEndpoint(endpointConfiguration), remoteAddress) {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }
        
        public ServiceSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public Get_ViaRoutesResult Get_ViaRoutes(Login Login, ViaRouteSelection ViaRouteSelection) {
            return this.Channel.Get_ViaRoutes(Login, ViaRouteSelection);
        }
        
        public System.Threading.Tasks.Task<Get_ViaRoutesResult> Get_ViaRoutesAsync(Login Login, ViaRouteSelection ViaRouteSelection) {
            return this.Channel.Get_ViaRoutesAsync(Login, ViaRouteSelection);
        }
        
        public ExecutionResult Remove_ViaRoute_From_Vehicle(Login Login, ViaRouteVehicleSelection ViaRouteVehicleSelection) {
            return this.Channel.Remove_ViaRoute_From_Vehicle(Login, ViaRouteVehicleSelection);
        }
        
        public System.Threading.Tasks.Task<ExecutionResult> Remove_ViaRoute_From_VehicleAsync(Login Login, ViaRouteVehicleSelection ViaRouteVehicleSelection) {
            return this.Channel.Remove_ViaRoute_From_VehicleAsync(Login, ViaRouteVehicleSelection);
        }
        
        public ExecutionResult Send_NextStop(Login Login, NextStopInsert NextStop) {
            return this.Channel.Send_NextStop(Login, NextStop);
        }
        
        public System.Threading.Tasks.Task<ExecutionResult> Send_NextStopAsync(Login Login, NextStopInsert NextStop) {
            return this.Channel.Send_NextStopAsync(Login, NextStop);
        }
        
        public ExecutionResult Remove_NextStops(Login Login, IdentifierVehicle Vehicle) {
            return this.Channel.Remove_NextStops(Login, Vehicle);
        }
        
        public System.Threading.Tasks.Task<ExecutionResult> Remove_NextStopsAsync(Login Login, IdentifierVehicle Vehicle) {
            return this.Channel.Remove_NextStopsAsync(Login, Vehicle);
        }
        
        public ResultInfo Insert_Dispatcher(Login Login, DispatcherInsert DispatcherInsert) {
            return this.Channel.Insert_Dispatcher(Login, DispatcherInsert);
        }
        
        public System.Threading.Tasks.Task<ResultInfo> Insert_DispatcherAsync(Login Login, DispatcherInsert DispatcherInsert) {
            return this.Channel.Insert_DispatcherAsync(Login, DispatcherInsert);
        }
        
        public ResultInfo Update_Dispatcher(Login Login, DispatcherInsert DispatcherInsert) {
            return this.Channel.Update_Dispatcher(Login, DispatcherInsert);
        }
        
        public System.Threading.Tasks.Task<ResultInfo> Update_DispatcherAsync(Login Login, DispatcherInsert DispatcherInsert) {
            return this.Channel.Update_DispatcherAsync(Login, DispatcherInsert);
        }
        
        public ExecutionResult Delete_Dispatcher(Login Login, Identifier Identifier) {
            return this.Channel.Delete_Dispatcher(Login, Identifier);
        }
        
        public System.Threading.Tasks.Task<ExecutionResult> Delete_DispatcherAsync(Login Login, Identifier Identifier) {
            return this.Channel.Delete_DispatcherAsync(Login, Identifier);
        }
        
        public GetDispatcherResult Get_Dispatchers(Login Login, DispatcherSelection DispatcherSelection) {
            return this.Channel.Get_Dispatchers(Login, DispatcherSelection);
        }
        
        public System.Threading.Tasks.Task<GetDispatcherResult> Get_DispatchersAsync(Login Login, DispatcherSelection DispatcherSelection) {
            return this.Channel.Get_DispatchersAsync(Login, DispatcherSelection);
        }
        
        public GetGroupResult Get_Groups(Login Login, GroupSelection GroupSelection) {
            return this.Channel.Get_Groups(Login, GroupSelection);
        }
        
        public System.Threading.Tasks.Task<GetGroupResult> Get_GroupsAsync(Login Login, GroupSelection GroupSelection) {
            return this.Channel.Get_GroupsAsync(Login, GroupSelection);
        }
        
        public ExecutionResult Assign_Vehicle_To_Group(Login Login, AssignVehicleToGroup AssignVehicleToGroup) {
            return this.Channel.Assign_Vehicle_To_Group(Login, AssignVehicleToGroup);
        }
        
        public System.Threading.Tasks.Task<ExecutionResult> Assign_Vehicle_To_GroupAsync(Login Login, AssignVehicleToGroup AssignVehicleToGroup) {
            return this.Channel.Assign_Vehicle_To_GroupAsync(Login, AssignVehicleToGroup);
        }
        
        public ExecutionResult Remove_Vehicle_From_Group(Login Login, RemoveVehicleFromGroup RemoveVehicleFromGroup) {
            return this.Channel.Remove_Vehicle_From_Group(Login, RemoveVehicleFromGroup);
        }
        
        public System.Threading.Tasks.Task<ExecutionResult> Remove_Vehicle_From_GroupAsync(Login Login, RemoveVehicleFromGroup RemoveVehicleFromGroup) {
            return this.Channel.Remove_Vehicle_From_GroupAsync(Login, RemoveVehicleFromGroup);
        }
        
        public ExecutionResult Assign_Trailer_To_Group(Login Login, AssignVehicleToGroup AssignVehicleToGroup) {
            return this.Channel.Assign_Trailer_To_Group(Login, AssignVehicleToGroup);
        }
        
        public System.Threading.Tasks.Task<ExecutionResult> Assign_Trailer_To_GroupAsync(Login Login, AssignVehicleToGroup AssignVehicleToGroup) {
            return this.Channel.Assign_Trailer_To_GroupAsync(Login, AssignVehicleToGroup);
        }
        
        public ExecutionResult Remove_Trailer_From_Group(Login Login, RemoveVehicleFromGroup RemoveVehicleFromGroup) {
            return this.Channel.Remove_Trailer_From_Group(Login, RemoveVehicleFromGroup);
        }
        
        public System.Threading.Tasks.Task<ExecutionResult> Remove_Trailer_From_GroupAsync(Login Login, RemoveVehicleFromGroup RemoveVehicleFromGroup) {
            return this.Channel.Remove_Trailer_From_GroupAsync(Login, RemoveVehicleFromGroup);
        }
        
        public ExecutionResult Assign_Driver_To_Group(Login Login, AssignDriverToGroup AssignDriverToGroup) {
            return this.Channel.Assign_Driver_To_Group(Login, AssignDriverToGroup);
        }
        
        public System.Threading.Tasks.Task<ExecutionResult> Assign_Driver_To_GroupAsync(Login Login, AssignDriverToGroup AssignDriverToGroup) {
            return this.Channel.Assign_Driver_To_GroupAsync(Login, AssignDriverToGroup);
        }
        
        public ExecutionResult Remove_Driver_From_Group(Login Login, RemoveDriverFromGroup RemoveDriverFromGroup) {
            return this.Channel.Remove_Driver_From_Group(Login, RemoveDriverFromGroup);
        }
        
        public System.Threading.Tasks.Task<ExecutionResult> Remove_Driver_From_GroupAsync(Login Login, RemoveDriverFromGroup RemoveDriverFromGroup) {
            return this.Channel.Remove_Driver_From_GroupAsync(Login, RemoveDriverFromGroup);
        }
        
        public ExecutionResult Assign_Group_To_Dispatcher(Login Login, AssignGroupToDispatcher AssignGroupToDispatcher) {
            return this.Channel.Assign_Group_To_Dispatcher(Login, AssignGroupToDispatcher);
        }
        
        public System.Threading.Tasks.Task<ExecutionResult> Assign_Group_To_DispatcherAsync(Login Login, AssignGroupToDispatcher AssignGroupToDispatcher) {
            return this.Channel.Assign_Group_To_DispatcherAsync(Login, AssignGroupToDispatcher);
        }
        
        public ExecutionResult Remove_Group_From_Dispatcher(Login Login, RemoveGroupFromDispatcher RemoveGroupFromDispatcher) {
            return this.Channel.Remove_Group_From_Dispatcher(Login, RemoveGroupFromDispatcher);
        }
        
        public System.Threading.Tasks.Task<ExecutionResult> Remove_Group_From_DispatcherAsync(Login Login, RemoveGroupFromDispatcher RemoveGroupFromDispatcher) {
            return this.Channel.Remove_Group_From_DispatcherAsync(Login, RemoveGroupFromDispatcher);
        }
        
        public GetAlarmMessage_v2 Get_AlarmMessages_V2(Login Login, AlarmMessageSelection AlarmMessageSelection) {
            return this.Channel.Get_AlarmMessages_V2(Login, AlarmMessageSelection);
        }
        
        public System.Threading.Tasks.Task<GetAlarmMessage_v2> Get_AlarmMessages_V2Async(Login Login, AlarmMessageSelection AlarmMessageSelection) {
            return this.Channel.Get_AlarmMessages_V2Async(Login, AlarmMessageSelection);
        }
        
        public GetPlanningResult_v2 Get_Planning_V2(Login Login, PlanningSelection PlanningSelection) {
            return this.Channel.Get_Planning_V2(Login, PlanningSelection);
        }
        
        public System.Threading.Tasks.Task<GetPlanningResult_v2> Get_Planning_V2Async(Login Login, PlanningSelection PlanningSelection) {
            return this.Channel.Get_Planning_V2Async(Login, PlanningSelection);
        }
        
        public GetTextMessagesOutbox_V3 Get_TextMessages_Outbox_V3(Login Login, TextMessageOutboxSelection_With_Vehicle_Selection_And_Replies TextMessageOutboxSelection) {
            return this.Channel.Get_TextMessages_Outbox_V3(Login, TextMessageOutboxSelection);
        }
        
        public System.Threading.Tasks.Task<GetTextMessagesOutbox_V3> Get_TextMessages_Outbox_V3Async(Login Login, TextMessageOutboxSelection_With_Vehicle_Selection_And_Replies TextMessageOutboxSelection) {
            return this.Channel.Get_TextMessages_Outbox_V3Async(Login, TextMessageOutboxSelection);
        }
        
        public GetTextMessagesInbox_V3 Get_TextMessages_Inbox_V3(Login Login, TextMessageInboxSelection_With_VehicleSelection_And_Treated_Status TextMessageInboxSelection) {
            return this.Channel.Get_TextMessages_Inbox_V3(Login, TextMessageInboxSelection);
        }
        
        public System.Threading.Tasks.Task<GetTextMessagesInbox_V3> Get_TextMessages_Inbox_V3Async(Login Login, TextMessageInboxSelection_With_VehicleSelection_And_Treated_Status TextMessageInboxSelection) {
            return this.Channel.Get_TextMessages_Inbox_V3Async(Login, TextMessageInboxSelection);
        }
        
        public GetTextMessagesInbox_V4 Get_TextMessages_Inbox_V4(Login Login, TextMessageInboxSelection_With_VehicleSelection_And_Treated_Status TextMessageInboxSelection) {
            return this.Channel.Get_TextMessages_Inbox_V4(Login, TextMessageInboxSelection);
        }
        
        public System.Threading.Tasks.Task<GetTextMessagesInbox_V4> Get_TextMessages_Inbox_V4Async(Login Login, TextMessageInboxSelection_With_VehicleSelection_And_Treated_Status TextMessageInboxSelection) {
            return this.Channel.Get_TextMessages_Inbox_V4Async(Login, TextMessageInboxSelection);
        }
        
        public GetTextMessagesOutbox_V4 Get_TextMessages_Outbox_V4(Login Login, TextMessageOutboxSelection_With_Vehicle_Selection_And_Replies TextMessageOutboxSelection) {
            return this.Channel.Get_TextMessages_Outbox_V4(Login, TextMessageOutboxSelection);
        }
        
        public System.Threading.Tasks.Task<GetTextMessagesOutbox_V4> Get_TextMessages_Outbox_V4Async(Login Login, TextMessageOutboxSelection_With_Vehicle_Selection_And_Replies TextMessageOutboxSelection) {
            return this.Channel.Get_TextMessages_Outbox_V4Async(Login, TextMessageOutboxSelection);
        }
        
        public ExecutionResult Update_TextMessage_Treated(Login Login, long[] MessageIDs) {
            return this.Channel.Update_TextMessage_Treated(Login, MessageIDs);
        }
        
        public System.Threading.Tasks.Task<ExecutionResult> Update_TextMessage_TreatedAsync(Login Login, long[] MessageIDs) {
            return this.Channel.Update_TextMessage_TreatedAsync(Login, MessageIDs);
        }
        
        public GetRemainingDrivingRestingTimesResults Get_Remaining_Driving_Resting_Times(Login Login, RemainingDrivingRestingTimesSelection RemainingDrivingRestingTimesSelection) {
            return this.Channel.Get_Remaining_Driving_Resting_Times(Login, RemainingDrivingRestingTimesSelection);
        }
        
        public System.Threading.Tasks.Task<GetRemainingDrivingRestingTimesResults> Get_Remaining_Driving_Resting_TimesAsync(Login Login, RemainingDrivingRestingTimesSelection RemainingDrivingRestingTimesSelection) {
            return this.Channel.Get_Remaining_Driving_Resting_TimesAsync(Login, RemainingDrivingRestingTimesSelection);
        }
        
        public GetRemainingDrivingRestingTimesResults_V2 Get_Remaining_Driving_Resting_Times_V2(Login Login, RemainingDrivingRestingTimesSelection RemainingDrivingRestingTimesSelection) {
            return this.Channel.Get_Remaining_Driving_Resting_Times_V2(Login, RemainingDrivingRestingTimesSelection);
        }
        
        public System.Threading.Tasks.Task<GetRemainingDrivingRestingTimesResults_V2> Get_Remaining_Driving_Resting_Times_V2Async(Login Login, RemainingDrivingRestingTimesSelection RemainingDrivingRestingTimesSelection) {
            return this.Channel.Get_Remaining_Driving_Resting_Times_V2Async(Login, RemainingDrivingRestingTimesSelection);
        }
        
        public GetDispatcherResult_V2 Get_Dispatchers_V2(Login Login, DispatcherSelection DispatcherSelection) {
            return this.Channel.Get_Dispatchers_V2(Login, DispatcherSelection);
        }
        
        public System.Threading.Tasks.Task<GetDispatcherResult_V2> Get_Dispatchers_V2Async(Login Login, DispatcherSelection DispatcherSelection) {
            return this.Channel.Get_Dispatchers_V2Async(Login, DispatcherSelection);
        }
        
        public GetPersonResult_V2 Get_Drivers_V2(Login Login, PersonSelection DriverSelection) {
            return this.Channel.Get_Drivers_V2(Login, DriverSelection);
        }
        
        public System.Threading.Tasks.Task<GetPersonResult_V2> Get_Drivers_V2Async(Login Login, PersonSelection DriverSelection) {
            return this.Channel.Get_Drivers_V2Async(Login, DriverSelection);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Get_Drivers_V3Response ServiceSoap.Get_Drivers_V3(Get_Drivers_V3Request request) {
            return this.Channel.Get_Drivers_V3(request);
        }
        
        public GetPersonResult_V3 Get_Drivers_V3(Login Login, PersonSelection DriverSelection, System.Nullable<bool> ExcludeInactiveDrivers) {
            Get_Drivers_V3Request inValue = new Get_Drivers_V3Request();
            inValue.Login = Login;
            inValue.DriverSelection = DriverSelection;
            inValue.ExcludeInactiveDrivers = ExcludeInactiveDrivers;
            Get_Drivers_V3Response retVal = ((ServiceSoap)(this)).Get_Drivers_V3(inValue);
            return retVal.Get_Drivers_V3Result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Get_Drivers_V3Response> ServiceSoap.Get_Drivers_V3Async(Get_Drivers_V3Request request) {
            return this.Channel.Get_Drivers_V3Async(request);
        }
        
        public System.Threading.Tasks.Task<Get_Drivers_V3Response> Get_Drivers_V3Async(Login Login, PersonSelection DriverSelection, System.Nullable<bool> ExcludeInactiveDrivers) {
            Get_Drivers_V3Request inValue = new Get_Drivers_V3Request();
            inValue.Login = Login;
            inValue.DriverSelection = DriverSelection;
            inValue.ExcludeInactiveDrivers = ExcludeInactiveDrivers;
            return ((ServiceSoap)(this)).Get_Drivers_V3Async(inValue);
        }
        
        public ResultInfo Update_Vehicle_V2(Login Login, VehicleUpdate VehicleUpdate) {
            return this.Channel.Update_Vehicle_V2(Login, VehicleUpdate);
        }
        
        public System.Threading.Tasks.Task<ResultInfo> Update_Vehicle_V2Async(Login Login, VehicleUpdate VehicleUpdate) {
            return this.Channel.Update_Vehicle_V2Async(Login, VehicleUpdate);
        }
        
        public ResultInfo Update_Trailer_V2(Login Login, VehicleUpdate TrailerUpdate) {
            return this.Channel.Update_Trailer_V2(Login, TrailerUpdate);
        }
        
        public System.Threading.Tasks.Task<ResultInfo> Update_Trailer_V2Async(Login Login, VehicleUpdate TrailerUpdate) {
            return this.Channel.Update_Trailer_V2Async(Login, TrailerUpdate);
        }
        
        public ResultInfo Update_Driver_V2(Login Login, PersonUpdate PersonUpdate) {
            return this.Channel.Update_Driver_V2(Login, PersonUpdate);
        }
        
        public System.Threading.Tasks.Task<ResultInfo> Update_Driver_V2Async(Login Login, PersonUpdate PersonUpdate) {
            return this.Channel.Update_Driver_V2Async(Login, PersonUpdate);
        }
        
        public ResultInfo Update_Driver_V3(Login Login, PersonUpdate_V2 PersonUpdate) {
            return this.Channel.Update_Driver_V3(Login, PersonUpdate);
        }
        
        public System.Threading.Tasks.Task<ResultInfo> Update_Driver_V3Async(Login Login, PersonUpdate_V2 PersonUpdate) {
            return this.Channel.Update_Driver_V3Async(Login, PersonUpdate);
        }
        
        public InsertDispatcherResult Insert_Dispatcher_V2(Login Login, DispatcherInsert_V2 DispatcherInsert) {
            return this.Channel.Insert_Dispatcher_V2(Login, DispatcherInsert);
        }
        
        public System.Threading.Tasks.Task<InsertDispatcherResult> Insert_Dispatcher_V2Async(Login Login, DispatcherInsert_V2 DispatcherInsert) {
            return this.Channel.Insert_Dispatcher_V2Async(Login, DispatcherInsert);
        }
        
        public InsertDispatcherResult Update_Dispatcher_V2(Login Login, DispatcherUpdate DispatcherUpdate) {
            return this.Channel.Update_Dispatcher_V2(Login, DispatcherUpdate);
        }
        
        public System.Threading.Tasks.Task<InsertDispatcherResult> Update_Dispatcher_V2Async(Login Login, DispatcherUpdate DispatcherUpdate) {
            return this.Channel.Update_Dispatcher_V2Async(Login, DispatcherUpdate);
        }
        
        public GetBorderCrossingReportResult Get_BorderCrossingReport(Login Login, BorderCrossingSelection BorderCrossingSelection) {
            return this.Channel.Get_BorderCrossingReport(Login, BorderCrossingSelection);
        }
        
        public System.Threading.Tasks.Task<GetBorderCrossingReportResult> Get_BorderCrossingReportAsync(Login Login, BorderCrossingSelection BorderCrossingSelection) {
            return this.Channel.Get_BorderCrossingReportAsync(Login, BorderCrossingSelection);
        }
        
        public GetPalletReportResult Get_PalletReport(Login Login, PalletReportSelection PalletReportSelection) {
            return this.Channel.Get_PalletReport(Login, PalletReportSelection);
        }
        
        public System.Threading.Tasks.Task<GetPalletReportResult> Get_PalletReportAsync(Login Login, PalletReportSelection PalletReportSelection) {
            return this.Channel.Get_PalletReportAsync(Login, PalletReportSelection);
        }
        
        public FileSendResult Send_File(Login Login, FileSend FileSend) {
            return this.Channel.Send_File(Login, FileSend);
        }
        
        public System.Threading.Tasks.Task<FileSendResult> Send_FileAsync(Login Login, FileSend FileSend) {
            return this.Channel.Send_FileAsync(Login, FileSend);
        }
        
        public GetPersonResult_V4 Get_Drivers_V4(Login Login, PersonSelection_V2 DriverSelection) {
            return this.Channel.Get_Drivers_V4(Login, DriverSelection);
        }
        
        public System.Threading.Tasks.Task<GetPersonResult_V4> Get_Drivers_V4Async(Login Login, PersonSelection_V2 DriverSelection) {
            return this.Channel.Get_Drivers_V4Async(Login, DriverSelection);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Get_Trailers_V2Response ServiceSoap.Get_Trailers_V2(Get_Trailers_V2Request request) {
            return this.Channel.Get_Trailers_V2(request);
        }
        
        public GetTrailerResult Get_Trailers_V2(Login Login, VehicleSelection VehicleSelection, System.Nullable<bool> ExcludeInactiveTrailers) {
            Get_Trailers_V2Request inValue = new Get_Trailers_V2Request();
            inValue.Login = Login;
            inValue.VehicleSelection = VehicleSelection;
            inValue.ExcludeInactiveTrailers = ExcludeInactiveTrailers;
            Get_Trailers_V2Response retVal = ((ServiceSoap)(this)).Get_Trailers_V2(inValue);
            return retVal.Get_Trailers_V2Result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Get_Trailers_V2Response> ServiceSoap.Get_Trailers_V2Async(Get_Trailers_V2Request request) {
            return this.Channel.Get_Trailers_V2Async(request);
        }
        
        public System.Threading.Tasks.Task<Get_Trailers_V2Response> Get_Trailers_V2Async(Login Login, VehicleSelection VehicleSelection, System.Nullable<bool> ExcludeInactiveTrailers) {
            Get_Trailers_V2Request inValue = new Get_Trailers_V2Request();
            inValue.Login = Login;
            inValue.VehicleSelection = VehicleSelection;
            inValue.ExcludeInactiveTrailers = ExcludeInactiveTrailers;
            return ((ServiceSoap)(this)).Get_Trailers_V2Async(inValue);
        }
        
        public MergedTachoServiceTimesResult Get_MergedTachoServiceTimes(Login Login, MergedTachoServiceTimesSelection MergedTachoServiceTimesSelection) {
            return this.Channel.Get_MergedTachoServiceTimes(Login, MergedTachoServiceTimesSelection);
        }
        
        public System.Threading.Tasks.Task<MergedTachoServiceTimesResult> Get_MergedTachoServiceTimesAsync(Login Login, MergedTachoServiceTimesSelection MergedTachoServiceTimesSelection) {
            return this.Channel.Get_MergedTachoServiceTimesAsync(Login, MergedTachoServiceTimesSelection);
        }
        
        public GetServiceTimesTachoDetailResult_V3 Get_ServiceTimesTachoDetail_V3(Login Login, ServiceTimesSelection_V3 ServiceTimesSelection) {
            return this.Channel.Get_ServiceTimesTachoDetail_V3(Login, ServiceTimesSelection);
        }
        
        public System.Threading.Tasks.Task<GetServiceTimesTachoDetailResult_V3> Get_ServiceTimesTachoDetail_V3Async(Login Login, ServiceTimesSelection_V3 ServiceTimesSelection) {
            return this.Channel.Get_ServiceTimesTachoDetail_V3Async(Login, ServiceTimesSelection);
        }
        
        public GetVehicleResult_V4 Get_Vehicles_V6(Login Login, VehicleSelection_With_NextStop_Info_And_VehicleProfile VehicleSelection) {
            return this.Channel.Get_Vehicles_V6(Login, VehicleSelection);
        }
        
        public System.Threading.Tasks.Task<GetVehicleResult_V4> Get_Vehicles_V6Async(Login Login, VehicleSelection_With_NextStop_Info_And_VehicleProfile VehicleSelection) {
            return this.Channel.Get_Vehicles_V6Async(Login, VehicleSelection);
        }
        
        public GetVehicleProfilesResult Get_VehicleProfiles(Login Login) {
            return this.Channel.Get_VehicleProfiles(Login);
        }
        
        public System.Threading.Tasks.Task<GetVehicleProfilesResult> Get_VehicleProfilesAsync(Login Login) {
            return this.Channel.Get_VehicleProfilesAsync(Login);
        }
        
        public GetVehicleResult_V5 Get_Vehicles_V4(Login Login, VehicleSelection_With_NextStop_Info_And_VehicleProfile VehicleSelection) {
            return this.Channel.Get_Vehicles_V4(Login, VehicleSelection);
        }
        
        public System.Threading.Tasks.Task<GetVehicleResult_V5> Get_Vehicles_V4Async(Login Login, VehicleSelection_With_NextStop_Info_And_VehicleProfile VehicleSelection) {
            return this.Channel.Get_Vehicles_V4Async(Login, VehicleSelection);
        }
        
        public GetVehicleResult_V6 Get_Vehicles_V5(Login Login, VehicleSelection_With_NextStop_Info_And_VehicleProfile VehicleSelection) {
            return this.Channel.Get_Vehicles_V5(Login, VehicleSelection);
        }
        
        public System.Threading.Tasks.Task<GetVehicleResult_V6> Get_Vehicles_V5Async(Login Login, VehicleSelection_With_NextStop_Info_And_VehicleProfile VehicleSelection) {
            return this.Channel.Get_Vehicles_V5Async(Login, VehicleSelection);
        }
        
        public GetAlarmMessage_V3 Get_AlarmMessages_V3(Login Login, AlarmMessageSelection AlarmMessageSelection) {
            return this.Channel.Get_AlarmMessages_V3(Login, AlarmMessageSelection);
        }
        
        public System.Threading.Tasks.Task<GetAlarmMessage_V3> Get_AlarmMessages_V3Async(Login Login, AlarmMessageSelection AlarmMessageSelection) {
            return this.Channel.Get_AlarmMessages_V3Async(Login, AlarmMessageSelection);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Get_AlarmMessages_V4Response ServiceSoap.Get_AlarmMessages_V4(Get_AlarmMessages_V4Request request) {
            return this.Channel.Get_AlarmMessages_V4(request);
        }
        
        public GetAlarmMessage_V4 Get_AlarmMessages_V4(Login Login, AlarmMessageSelection AlarmMessageSelection, System.Nullable<bool> OnlyVisiblePopups) {
            Get_AlarmMessages_V4Request inValue = new Get_AlarmMessages_V4Request();
            inValue.Login = Login;
            inValue.AlarmMessageSelection = AlarmMessageSelection;
            inValue.OnlyVisiblePopups = OnlyVisiblePopups;
            Get_AlarmMessages_V4Response retVal = ((ServiceSoap)(this)).Get_AlarmMessages_V4(inValue);
            return retVal.Get_AlarmMessages_V4Result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Get_AlarmMessages_V4Response> ServiceSoap.Get_AlarmMessages_V4Async(Get_AlarmMessages_V4Request request) {
            return this.Channel.Get_AlarmMessages_V4Async(request);
        }
        
        public System.Threading.Tasks.Task<Get_AlarmMessages_V4Response> Get_AlarmMessages_V4Async(Login Login, AlarmMessageSelection AlarmMessageSelection, System.Nullable<bool> OnlyVisiblePopups) {
            Get_AlarmMessages_V4Request inValue = new Get_AlarmMessages_V4Request();
            inValue.Login = Login;
            inValue.AlarmMessageSelection = AlarmMessageSelection;
            inValue.OnlyVisiblePopups = OnlyVisiblePopups;
            return ((ServiceSoap)(this)).Get_AlarmMessages_V4Async(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Update_AlarmMessages_TreatedResponse ServiceSoap.Update_AlarmMessages_Treated(Update_AlarmMessages_TreatedRequest request) {
            return this.Channel.Update_AlarmMessages_Treated(request);
        }
        
        public ExecutionResult Update_AlarmMessages_Treated(Login Login, long[] AlarmIDs, System.Nullable<bool> Treated) {
            Update_AlarmMessages_TreatedRequest inValue = new Update_AlarmMessages_TreatedRequest();
            inValue.Login = Login;
            inValue.AlarmIDs = AlarmIDs;
            inValue.Treated = Treated;
            Update_AlarmMessages_TreatedResponse retVal = ((ServiceSoap)(this)).Update_AlarmMessages_Treated(inValue);
            return retVal.Update_AlarmMessages_TreatedResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Update_AlarmMessages_TreatedResponse> ServiceSoap.Update_AlarmMessages_TreatedAsync(Update_AlarmMessages_TreatedRequest request) {
            return this.Channel.Update_AlarmMessages_TreatedAsync(request);
        }
        
        public System.Threading.Tasks.Task<Update_AlarmMessages_TreatedResponse> Update_AlarmMessages_TreatedAsync(Login Login, long[] AlarmIDs, System.Nullable<bool> Treated) {
            Update_AlarmMessages_TreatedRequest inValue = new Update_AlarmMessages_TreatedRequest();
            inValue.Login = Login;
            inValue.AlarmIDs = AlarmIDs;
            inValue.Treated = Treated;
            return ((ServiceSoap)(this)).Update_AlarmMessages_TreatedAsync(inValue);
        }
        
        public GetMailboxInfo_V2 Get_MailboxInfo_V2(Login Login, MailboxInfoSelection MailboxInfoSelection) {
            return this.Channel.Get_MailboxInfo_V2(Login, MailboxInfoSelection);
        }
        
        public System.Threading.Tasks.Task<GetMailboxInfo_V2> Get_MailboxInfo_V2Async(Login Login, MailboxInfoSelection MailboxInfoSelection) {
            return this.Channel.Get_MailboxInfo_V2Async(Login, MailboxInfoSelection);
        }
        
        public MapView_V3 Get_Map_V3(Login Login, GetMapSelection_V2 MapSelection) {
            return this.Channel.Get_Map_V3(Login, MapSelection);
        }
        
        public System.Threading.Tasks.Task<MapView_V3> Get_Map_V3Async(Login Login, GetMapSelection_V2 MapSelection) {
            return this.Channel.Get_Map_V3Async(Login, MapSelection);
        }
        
        public void Get_MapImage_V3(int systemNr, string dispatcher, string password, string integrator, string vehicles, string drivers, string trailers, string viaroutes, string begin, string end, string language, int width, int height, double zoom, bool IncludeInformation, bool IncludeAddressInformation, bool IncludeViaRoute, bool IncludeDrivenRoute, bool IncludeRouteInformation) {
            this.Channel.Get_MapImage_V3(systemNr, dispatcher, password, integrator, vehicles, drivers, trailers, viaroutes, begin, end, language, width, height, zoom, IncludeInformation, IncludeAddressInformation, IncludeViaRoute, IncludeDrivenRoute, IncludeRouteInformation);
        }
        
        public System.Threading.Tasks.Task Get_MapImage_V3Async(int systemNr, string dispatcher, string password, string integrator, string vehicles, string drivers, string trailers, string viaroutes, string begin, string end, string language, int width, int height, double zoom, bool IncludeInformation, bool IncludeAddressInformation, bool IncludeViaRoute, bool IncludeDrivenRoute, bool IncludeRouteInformation) {
            return this.Channel.Get_MapImage_V3Async(systemNr, dispatcher, password, integrator, vehicles, drivers, trailers, viaroutes, begin, end, language, width, height, zoom, IncludeInformation, IncludeAddressInformation, IncludeViaRoute, IncludeDrivenRoute, IncludeRouteInformation);
        }
        
        public MapView_V3 Get_Map_V4(Login Login, GetMapSelection_V2 MapSelection) {
            return this.Channel.Get_Map_V4(Login, MapSelection);
        }
        
        public System.Threading.Tasks.Task<MapView_V3> Get_Map_V4Async(Login Login, GetMapSelection_V2 MapSelection) {
            return this.Channel.Get_Map_V4Async(Login, MapSelection);
        }
        
        public void Get_MapImage_V4(int systemNr, string dispatcher, string password, string integrator, string vehicles, string drivers, string trailers, string viaroutes, string begin, string end, string language, int width, int height, double zoom, bool IncludeInformation, bool IncludeAddressInformation, bool IncludeViaRoute, bool IncludeDrivenRoute, bool IncludeRouteInformation) {
            this.Channel.Get_MapImage_V4(systemNr, dispatcher, password, integrator, vehicles, drivers, trailers, viaroutes, begin, end, language, width, height, zoom, IncludeInformation, IncludeAddressInformation, IncludeViaRoute, IncludeDrivenRoute, IncludeRouteInformation);
        }
        
        public System.Threading.Tasks.Task Get_MapImage_V4Async(int systemNr, string dispatcher, string password, string integrator, string vehicles, string drivers, string trailers, string viaroutes, string begin, string end, string language, int width, int height, double zoom, bool IncludeInformation, bool IncludeAddressInformation, bool IncludeViaRoute, bool IncludeDrivenRoute, bool IncludeRouteInformation) {
            return this.Channel.Get_MapImage_V4Async(systemNr, dispatcher, password, integrator, vehicles, drivers, trailers, viaroutes, begin, end, language, width, height, zoom, IncludeInformation, IncludeAddressInformation, IncludeViaRoute, IncludeDrivenRoute, IncludeRouteInformation);
        }
        
        public GetPOIResult Get_POIs(Login Login, POISelection POISelection) {
            return this.Channel.Get_POIs(Login, POISelection);
        }
        
        public System.Threading.Tasks.Task<GetPOIResult> Get_POIsAsync(Login Login, POISelection POISelection) {
            return this.Channel.Get_POIsAsync(Login, POISelection);
        }
        
        public ResultInfo Insert_POI(Login Login, POIInsert POIInsert) {
            return this.Channel.Insert_POI(Login, POIInsert);
        }
        
        public System.Threading.Tasks.Task<ResultInfo> Insert_POIAsync(Login Login, POIInsert POIInsert) {
            return this.Channel.Insert_POIAsync(Login, POIInsert);
        }
        
        public ResultInfo Update_POI(Login Login, POIUpdate POIUpdate) {
            return this.Channel.Update_POI(Login, POIUpdate);
        }
        
        public System.Threading.Tasks.Task<ResultInfo> Update_POIAsync(Login Login, POIUpdate POIUpdate) {
            return this.Channel.Update_POIAsync(Login, POIUpdate);
        }
        
        public GetActivityReportResult_V7 Get_ActivityReport_V7(Login Login, ActivityReportSelection_With_TimePeriodType_V2 ActivityReportSelection) {
            return this.Channel.Get_ActivityReport_V7(Login, ActivityReportSelection);
        }
        
        public System.Threading.Tasks.Task<GetActivityReportResult_V7> Get_ActivityReport_V7Async(Login Login, ActivityReportSelection_With_TimePeriodType_V2 ActivityReportSelection) {
            return this.Channel.Get_ActivityReport_V7Async(Login, ActivityReportSelection);
        }
        
        public GetActivityReportDetailResult_V7 Get_ActivityReportDetail_V7(Login Login, ActivityReportSelectionDetail_With_TimePeriodType_V2 ActivityReportSelection) {
            return this.Channel.Get_ActivityReportDetail_V7(Login, ActivityReportSelection);
        }
        
        public System.Threading.Tasks.Task<GetActivityReportDetailResult_V7> Get_ActivityReportDetail_V7Async(Login Login, ActivityReportSelectionDetail_With_TimePeriodType_V2 ActivityReportSelection) {
            return this.Channel.Get_ActivityReportDetail_V7Async(Login, ActivityReportSelection);
        }
        
        public GetMagellanData_V2 Get_MagellanData_V3(Login Login, MagellanDataSelection_V2 MagellanDataSelection) {
            return this.Channel.Get_MagellanData_V3(Login, MagellanDataSelection);
        }
        
        public System.Threading.Tasks.Task<GetMagellanData_V2> Get_MagellanData_V3Async(Login Login, MagellanDataSelection_V2 MagellanDataSelection) {
            return this.Channel.Get_MagellanData_V3Async(Login, MagellanDataSelection);
        }
        
        public Get_PositionsResult_V3 Get_Positions_V3(Login Login, PositionSelection_V2 PositionSelection) {
            return this.Channel.Get_Positions_V3(Login, PositionSelection);
        }
        
        public System.Threading.Tasks.Task<Get_PositionsResult_V3> Get_Positions_V3Async(Login Login, PositionSelection_V2 PositionSelection) {
            return this.Channel.Get_Positions_V3Async(Login, PositionSelection);
        }
        
        public GetTemperatureResult_V3 Get_Temperatures_V3(Login Login, TemperatureSelection_With_Trailer_Info TemperatureSelection) {
            return this.Channel.Get_Temperatures_V3(Login, TemperatureSelection);
        }
        
        public System.Threading.Tasks.Task<GetTemperatureResult_V3> Get_Temperatures_V3Async(Login Login, TemperatureSelection_With_Trailer_Info TemperatureSelection) {
            return this.Channel.Get_Temperatures_V3Async(Login, TemperatureSelection);
        }
        
        public string Get_BuildVersion() {
            return this.Channel.Get_BuildVersion();
        }
        
        public System.Threading.Tasks.Task<string> Get_BuildVersionAsync() {
            return this.Channel.Get_BuildVersionAsync();
        }
        
        public PlanningResultInsert Insert_Planning(Login Login, PlanningInsert PlanningInsert) {
            return this.Channel.Insert_Planning(Login, PlanningInsert);
        }
        
        public System.Threading.Tasks.Task<PlanningResultInsert> Insert_PlanningAsync(Login Login, PlanningInsert PlanningInsert) {
            return this.Channel.Insert_PlanningAsync(Login, PlanningInsert);
        }
        
        public PlanningResultInsert Update_Planning(Login Login, PlanningInsert PlanningInsert) {
            return this.Channel.Update_Planning(Login, PlanningInsert);
        }
        
        public System.Threading.Tasks.Task<PlanningResultInsert> Update_PlanningAsync(Login Login, PlanningInsert PlanningInsert) {
            return this.Channel.Update_PlanningAsync(Login, PlanningInsert);
        }
        
        public ExecutionResult Cancel_Planning(Login Login, PlanningItemSelection PlanningItemSelection) {
            return this.Channel.Cancel_Planning(Login, PlanningItemSelection);
        }
        
        public System.Threading.Tasks.Task<ExecutionResult> Cancel_PlanningAsync(Login Login, PlanningItemSelection PlanningItemSelection) {
            return this.Channel.Cancel_PlanningAsync(Login, PlanningItemSelection);
        }
        
        public GetPlanningResult Get_Planning(Login Login, PlanningSelection PlanningSelection) {
            return this.Channel.Get_Planning(Login, PlanningSelection);
        }
        
        public System.Threading.Tasks.Task<GetPlanningResult> Get_PlanningAsync(Login Login, PlanningSelection PlanningSelection) {
            return this.Channel.Get_PlanningAsync(Login, PlanningSelection);
        }
        
        public GetPlanningModificationsResult Get_Planning_Modifications(Login Login, PlanningModificationsSelection PlanningModificationsSelection) {
            return this.Channel.Get_Planning_Modifications(Login, PlanningModificationsSelection);
        }
        
        public System.Threading.Tasks.Task<GetPlanningModificationsResult> Get_Planning_ModificationsAsync(Login Login, PlanningModificationsSelection PlanningModificationsSelection) {
            return this.Channel.Get_Planning_ModificationsAsync(Login, PlanningModificationsSelection);
        }
        
        public GetPlanningUnplannedInfoResult Get_Planning_UnPlannedInfo(Login Login, PlanningUnplannedInfoSelection PlanningUnplannedInfoSelection) {
            return this.Channel.Get_Planning_UnPlannedInfo(Login, PlanningUnplannedInfoSelection);
        }
        
        public System.Threading.Tasks.Task<GetPlanningUnplannedInfoResult> Get_Planning_UnPlannedInfoAsync(Login Login, PlanningUnplannedInfoSelection PlanningUnplannedInfoSelection) {
            return this.Channel.Get_Planning_UnPlannedInfoAsync(Login, PlanningUnplannedInfoSelection);
        }
        
        public PlanningResultInsertNewPlaceOnTrip Insert_New_Place_On_Trip(Login Login, Insert_new_place_on_trip PlanningInsert) {
            return this.Channel.Insert_New_Place_On_Trip(Login, PlanningInsert);
        }
        
        public System.Threading.Tasks.Task<PlanningResultInsertNewPlaceOnTrip> Insert_New_Place_On_TripAsync(Login Login, Insert_new_place_on_trip PlanningInsert) {
            return this.Channel.Insert_New_Place_On_TripAsync(Login, PlanningInsert);
        }
        
        public PlanningResultInsertNewJobOnTrip Insert_New_Job_On_Trip(Login Login, Insert_new_job_on_trip PlanningInsert) {
            return this.Channel.Insert_New_Job_On_Trip(Login, PlanningInsert);
        }
        
        public System.Threading.Tasks.Task<PlanningResultInsertNewJobOnTrip> Insert_New_Job_On_TripAsync(Login Login, Insert_new_job_on_trip PlanningInsert) {
            return this.Channel.Insert_New_Job_On_TripAsync(Login, PlanningInsert);
        }
        
        public PlanningResultInsertNewProductOnTrip Insert_New_Product_On_Trip(Login Login, Insert_new_product_on_trip PlanningInsert) {
            return this.Channel.Insert_New_Product_On_Trip(Login, PlanningInsert);
        }
        
        public System.Threading.Tasks.Task<PlanningResultInsertNewProductOnTrip> Insert_New_Product_On_TripAsync(Login Login, Insert_new_product_on_trip PlanningInsert) {
            return this.Channel.Insert_New_Product_On_TripAsync(Login, PlanningInsert);
        }
        
        public ExecutionResult Insert_New_Comment_On_Trip(Login Login, Insert_new_comment_on_trip CommentInsert) {
            return this.Channel.Insert_New_Comment_On_Trip(Login, CommentInsert);
        }
        
        public System.Threading.Tasks.Task<ExecutionResult> Insert_New_Comment_On_TripAsync(Login Login, Insert_new_comment_on_trip CommentInsert) {
            return this.Channel.Insert_New_Comment_On_TripAsync(Login, CommentInsert);
        }
        
        public PlanningResultInsertNewPlaceOnTrip Update_Place_On_Trip(Login Login, Insert_new_place_on_trip PlanningInsert) {
            return this.Channel.Update_Place_On_Trip(Login, PlanningInsert);
        }
        
        public System.Threading.Tasks.Task<PlanningResultInsertNewPlaceOnTrip> Update_Place_On_TripAsync(Login Login, Insert_new_place_on_trip PlanningInsert) {
            return this.Channel.Update_Place_On_TripAsync(Login, PlanningInsert);
        }
        
        public SendTextMessageResult Send_TextMessage(Login Login, TextMessageSend TextMessageSend) {
            return this.Channel.Send_TextMessage(Login, TextMessageSend);
        }
        
        public System.Threading.Tasks.Task<SendTextMessageResult> Send_TextMessageAsync(Login Login, TextMessageSend TextMessageSend) {
            return this.Channel.Send_TextMessageAsync(Login, TextMessageSend);
        }
        
        public SendTextMessageResult Send_TextMessage_ReturnID(Login Login, TextMessageSend TextMessageSend) {
            return this.Channel.Send_TextMessage_ReturnID(Login, TextMessageSend);
        }
        
        public System.Threading.Tasks.Task<SendTextMessageResult> Send_TextMessage_ReturnIDAsync(Login Login, TextMessageSend TextMessageSend) {
            return this.Channel.Send_TextMessage_ReturnIDAsync(Login, TextMessageSend);
        }
        
        public GetTextMessagesInbox Get_TextMessages_Inbox(Login Login, TextMessageInboxSelection TextMessageInboxSelection) {
            return this.Channel.Get_TextMessages_Inbox(Login, TextMessageInboxSelection);
        }
        
        public System.Threading.Tasks.Task<GetTextMessagesInbox> Get_TextMessages_InboxAsync(Login Login, TextMessageInboxSelection TextMessageInboxSelection) {
            return this.Channel.Get_TextMessages_InboxAsync(Login, TextMessageInboxSelection);
        }
        
        public GetTextMessagesInbox_V2 Get_TextMessages_Inbox_V2(Login Login, TextMessageInboxSelection_With_VehicleSelection TextMessageInboxSelection) {
            return this.Channel.Get_TextMessages_Inbox_V2(Login, TextMessageInboxSelection);
        }
        
        public System.Threading.Tasks.Task<GetTextMessagesInbox_V2> Get_TextMessages_Inbox_V2Async(Login Login, TextMessageInboxSelection_With_VehicleSelection TextMessageInboxSelection) {
            return this.Channel.Get_TextMessages_Inbox_V2Async(Login, TextMessageInboxSelection);
        }
        
        public GetTextMessagesOutbox Get_TextMessages_Outbox(Login Login, TextMessageOutboxSelection TextMessageOutboxSelection) {
            return this.Channel.Get_TextMessages_Outbox(Login, TextMessageOutboxSelection);
        }
        
        public System.Threading.Tasks.Task<GetTextMessagesOutbox> Get_TextMessages_OutboxAsync(Login Login, TextMessageOutboxSelection TextMessageOutboxSelection) {
            return this.Channel.Get_TextMessages_OutboxAsync(Login, TextMessageOutboxSelection);
        }
        
        public GetTextMessagesOutbox_V2 Get_TextMessages_Outbox_V2(Login Login, TextMessageOutboxSelection_With_Vehicle_Selection TextMessageOutboxSelection) {
            return this.Channel.Get_TextMessages_Outbox_V2(Login, TextMessageOutboxSelection);
        }
        
        public System.Threading.Tasks.Task<GetTextMessagesOutbox_V2> Get_TextMessages_Outbox_V2Async(Login Login, TextMessageOutboxSelection_With_Vehicle_Selection TextMessageOutboxSelection) {
            return this.Channel.Get_TextMessages_Outbox_V2Async(Login, TextMessageOutboxSelection);
        }
        
        public ExecutionResult Update_TextMessage_Read(Login Login, long[] MessageIDs) {
            return this.Channel.Update_TextMessage_Read(Login, MessageIDs);
        }
        
        public System.Threading.Tasks.Task<ExecutionResult> Update_TextMessage_ReadAsync(Login Login, long[] MessageIDs) {
            return this.Channel.Update_TextMessage_ReadAsync(Login, MessageIDs);
        }
        
        public GetAlarmMessage Get_AlarmMessages(Login Login, AlarmMessageSelection AlarmMessageSelection) {
            return this.Channel.Get_AlarmMessages(Login, AlarmMessageSelection);
        }
        
        public System.Threading.Tasks.Task<GetAlarmMessage> Get_AlarmMessagesAsync(Login Login, AlarmMessageSelection AlarmMessageSelection) {
            return this.Channel.Get_AlarmMessagesAsync(Login, AlarmMessageSelection);
        }
        
        public ResultInfo Insert_Driver(Login Login, PersonInsert PersonInsert) {
            return this.Channel.Insert_Driver(Login, PersonInsert);
        }
        
        public System.Threading.Tasks.Task<ResultInfo> Insert_DriverAsync(Login Login, PersonInsert PersonInsert) {
            return this.Channel.Insert_DriverAsync(Login, PersonInsert);
        }
        
        public ResultInfo Insert_Driver_V2(Login Login, PersonInsert_V2 PersonInsert) {
            return this.Channel.Insert_Driver_V2(Login, PersonInsert);
        }
        
        public System.Threading.Tasks.Task<ResultInfo> Insert_Driver_V2Async(Login Login, PersonInsert_V2 PersonInsert) {
            return this.Channel.Insert_Driver_V2Async(Login, PersonInsert);
        }
        
        public ResultInfo Insert_Vehicle(Login Login, VehicleInsert VehicleInsert) {
            return this.Channel.Insert_Vehicle(Login, VehicleInsert);
        }
        
        public System.Threading.Tasks.Task<ResultInfo> Insert_VehicleAsync(Login Login, VehicleInsert VehicleInsert) {
            return this.Channel.Insert_VehicleAsync(Login, VehicleInsert);
        }
        
        public ResultInfo Insert_Trailer(Login Login, VehicleInsert TrailerInsert) {
            return this.Channel.Insert_Trailer(Login, TrailerInsert);
        }
        
        public System.Threading.Tasks.Task<ResultInfo> Insert_TrailerAsync(Login Login, VehicleInsert TrailerInsert) {
            return this.Channel.Insert_TrailerAsync(Login, TrailerInsert);
        }
        
        public ResultInfo Update_Driver(Login Login, PersonInsert PersonInsert) {
            return this.Channel.Update_Driver(Login, PersonInsert);
        }
        
        public System.Threading.Tasks.Task<ResultInfo> Update_DriverAsync(Login Login, PersonInsert PersonInsert) {
            return this.Channel.Update_DriverAsync(Login, PersonInsert);
        }
        
        public ResultInfo Update_Vehicle(Login Login, VehicleInsert VehicleUpdate) {
            return this.Channel.Update_Vehicle(Login, VehicleUpdate);
        }
        
        public System.Threading.Tasks.Task<ResultInfo> Update_VehicleAsync(Login Login, VehicleInsert VehicleUpdate) {
            return this.Channel.Update_VehicleAsync(Login, VehicleUpdate);
        }
        
        public ResultInfo Update_Trailer(Login Login, VehicleInsert TrailerUpdate) {
            return this.Channel.Update_Trailer(Login, TrailerUpdate);
        }
        
        public System.Threading.Tasks.Task<ResultInfo> Update_TrailerAsync(Login Login, VehicleInsert TrailerUpdate) {
            return this.Channel.Update_TrailerAsync(Login, TrailerUpdate);
        }
        
        public GetPersonResult Get_Drivers(Login Login, PersonSelection DriverSelection) {
            return this.Channel.Get_Drivers(Login, DriverSelection);
        }
        
        public System.Threading.Tasks.Task<GetPersonResult> Get_DriversAsync(Login Login, PersonSelection DriverSelection) {
            return this.Channel.Get_DriversAsync(Login, DriverSelection);
        }
        
        public GetVehicleResult Get_Vehicles(Login Login, VehicleSelection VehicleSelection) {
            return this.Channel.Get_Vehicles(Login, VehicleSelection);
        }
        
        public System.Threading.Tasks.Task<GetVehicleResult> Get_VehiclesAsync(Login Login, VehicleSelection VehicleSelection) {
            return this.Channel.Get_VehiclesAsync(Login, VehicleSelection);
        }
        
        public GetVehicleResult_With_NextStop_Info Get_Vehicles_V2(Login Login, VehicleSelection_With_NextStop_Info VehicleSelection) {
            return this.Channel.Get_Vehicles_V2(Login, VehicleSelection);
        }
        
        public System.Threading.Tasks.Task<GetVehicleResult_With_NextStop_Info> Get_Vehicles_V2Async(Login Login, VehicleSelection_With_NextStop_Info VehicleSelection) {
            return this.Channel.Get_Vehicles_V2Async(Login, VehicleSelection);
        }
        
        public GetVehicleResult_V3 Get_Vehicles_V3(Login Login, VehicleSelection_With_NextStop_Info VehicleSelection) {
            return this.Channel.Get_Vehicles_V3(Login, VehicleSelection);
        }
        
        public System.Threading.Tasks.Task<GetVehicleResult_V3> Get_Vehicles_V3Async(Login Login, VehicleSelection_With_NextStop_Info VehicleSelection) {
            return this.Channel.Get_Vehicles_V3Async(Login, VehicleSelection);
        }
        
        public GetVehicleResult Get_Trailers(Login Login, VehicleSelection VehicleSelection) {
            return this.Channel.Get_Trailers(Login, VehicleSelection);
        }
        
        public System.Threading.Tasks.Task<GetVehicleResult> Get_TrailersAsync(Login Login, VehicleSelection VehicleSelection) {
            return this.Channel.Get_TrailersAsync(Login, VehicleSelection);
        }
        
        public GetVehicleInfoOnDateResult Get_VehicleInfo_On_Date(Login Login, VehicleOnDateSelection VehicleOnDateSelection) {
            return this.Channel.Get_VehicleInfo_On_Date(Login, VehicleOnDateSelection);
        }
        
        public System.Threading.Tasks.Task<GetVehicleInfoOnDateResult> Get_VehicleInfo_On_DateAsync(Login Login, VehicleOnDateSelection VehicleOnDateSelection) {
            return this.Channel.Get_VehicleInfo_On_DateAsync(Login, VehicleOnDateSelection);
        }
        
        public GetTemperatureResult Get_Temperatures(Login Login, TemperatureSelection TemperatureSelection) {
            return this.Channel.Get_Temperatures(Login, TemperatureSelection);
        }
        
        public System.Threading.Tasks.Task<GetTemperatureResult> Get_TemperaturesAsync(Login Login, TemperatureSelection TemperatureSelection) {
            return this.Channel.Get_TemperaturesAsync(Login, TemperatureSelection);
        }
        
        public GetTemperatureResult_With_Trailer_Info Get_Temperatures_V2(Login Login, TemperatureSelection_With_Trailer_Info TemperatureSelection) {
            return this.Channel.Get_Temperatures_V2(Login, TemperatureSelection);
        }
        
        public System.Threading.Tasks.Task<GetTemperatureResult_With_Trailer_Info> Get_Temperatures_V2Async(Login Login, TemperatureSelection_With_Trailer_Info TemperatureSelection) {
            return this.Channel.Get_Temperatures_V2Async(Login, TemperatureSelection);
        }
        
        public GetPositionAreaResult Get_Position_Area(Login Login, PositionAreaSelection PositionAreaSelection) {
            return this.Channel.Get_Position_Area(Login, PositionAreaSelection);
        }
        
        public System.Threading.Tasks.Task<GetPositionAreaResult> Get_Position_AreaAsync(Login Login, PositionAreaSelection PositionAreaSelection) {
            return this.Channel.Get_Position_AreaAsync(Login, PositionAreaSelection);
        }
        
        public Get_PositionsResult Get_Positions(Login Login, PositionSelection PositionSelection) {
            return this.Channel.Get_Positions(Login, PositionSelection);
        }
        
        public System.Threading.Tasks.Task<Get_PositionsResult> Get_PositionsAsync(Login Login, PositionSelection PositionSelection) {
            return this.Channel.Get_PositionsAsync(Login, PositionSelection);
        }
        
        public Get_PositionsResult_With_Country_Info Get_Positions_V2(Login Login, PositionSelection PositionSelection) {
            return this.Channel.Get_Positions_V2(Login, PositionSelection);
        }
        
        public System.Threading.Tasks.Task<Get_PositionsResult_With_Country_Info> Get_Positions_V2Async(Login Login, PositionSelection PositionSelection) {
            return this.Channel.Get_Positions_V2Async(Login, PositionSelection);
        }
        
        public GetServiceTimesTachoDetailResult Get_ServiceTimesTachoDetail(Login Login, ServiceTimesSelection ServiceTimesSelection) {
            return this.Channel.Get_ServiceTimesTachoDetail(Login, ServiceTimesSelection);
        }
        
        public System.Threading.Tasks.Task<GetServiceTimesTachoDetailResult> Get_ServiceTimesTachoDetailAsync(Login Login, ServiceTimesSelection ServiceTimesSelection) {
            return this.Channel.Get_ServiceTimesTachoDetailAsync(Login, ServiceTimesSelection);
        }
        
        public GetServiceTimesTachoDetailResult_V2 Get_ServiceTimesTachoDetail_V2(Login Login, ServiceTimesSelection_V2 ServiceTimesSelection) {
            return this.Channel.Get_ServiceTimesTachoDetail_V2(Login, ServiceTimesSelection);
        }
        
        public System.Threading.Tasks.Task<GetServiceTimesTachoDetailResult_V2> Get_ServiceTimesTachoDetail_V2Async(Login Login, ServiceTimesSelection_V2 ServiceTimesSelection) {
            return this.Channel.Get_ServiceTimesTachoDetail_V2Async(Login, ServiceTimesSelection);
        }
        
        public GetActivityList Get_ActivityList(Login Login, ActivitySelection ActivitySelection) {
            return this.Channel.Get_ActivityList(Login, ActivitySelection);
        }
        
        public System.Threading.Tasks.Task<GetActivityList> Get_ActivityListAsync(Login Login, ActivitySelection ActivitySelection) {
            return this.Channel.Get_ActivityListAsync(Login, ActivitySelection);
        }
        
        public GetScannedDocuments Get_Scanned_Documents(Login Login, ScannedDocumentsSelection ScannedDocumentsSelection) {
            return this.Channel.Get_Scanned_Documents(Login, ScannedDocumentsSelection);
        }
        
        public System.Threading.Tasks.Task<GetScannedDocuments> Get_Scanned_DocumentsAsync(Login Login, ScannedDocumentsSelection ScannedDocumentsSelection) {
            return this.Channel.Get_Scanned_DocumentsAsync(Login, ScannedDocumentsSelection);
        }
        
        public GetScannedDocument Get_Scanned_Document(Login Login, ScannedDocumentSelection scannedDocumentSelection) {
            return this.Channel.Get_Scanned_Document(Login, scannedDocumentSelection);
        }
        
        public System.Threading.Tasks.Task<GetScannedDocument> Get_Scanned_DocumentAsync(Login Login, ScannedDocumentSelection scannedDocumentSelection) {
            return this.Channel.Get_Scanned_DocumentAsync(Login, scannedDocumentSelection);
        }
        
        public GetScannedDocument_V2 Get_Scanned_Document_V2(Login Login, ScannedDocumentSelection scannedDocumentSelection) {
            return this.Channel.Get_Scanned_Document_V2(Login, scannedDocumentSelection);
        }
        
        public System.Threading.Tasks.Task<GetScannedDocument_V2> Get_Scanned_Document_V2Async(Login Login, ScannedDocumentSelection scannedDocumentSelection) {
            return this.Channel.Get_Scanned_Document_V2Async(Login, scannedDocumentSelection);
        }
        
        public GetActivityReportResult Get_ActivityReport(Login Login, ActivityReportSelection ActivityReportSelection) {
            return this.Channel.Get_ActivityReport(Login, ActivityReportSelection);
        }
        
        public System.Threading.Tasks.Task<GetActivityReportResult> Get_ActivityReportAsync(Login Login, ActivityReportSelection ActivityReportSelection) {
            return this.Channel.Get_ActivityReportAsync(Login, ActivityReportSelection);
        }
        
        public GetActivityReportResult_With_Remark_Info Get_ActivityReport_V2(Login Login, ActivityReportSelection_With_Remark_Info ActivityReportSelection) {
            return this.Channel.Get_ActivityReport_V2(Login, ActivityReportSelection);
        }
        
        public System.Threading.Tasks.Task<GetActivityReportResult_With_Remark_Info> Get_ActivityReport_V2Async(Login Login, ActivityReportSelection_With_Remark_Info ActivityReportSelection) {
            return this.Channel.Get_ActivityReport_V2Async(Login, ActivityReportSelection);
        }
        
        public GetActivityReportResult_With_Version_Info Get_ActivityReport_V3(Login Login, ActivityReportSelection_With_Remark_Info ActivityReportSelection) {
            return this.Channel.Get_ActivityReport_V3(Login, ActivityReportSelection);
        }
        
        public System.Threading.Tasks.Task<GetActivityReportResult_With_Version_Info> Get_ActivityReport_V3Async(Login Login, ActivityReportSelection_With_Remark_Info ActivityReportSelection) {
            return this.Channel.Get_ActivityReport_V3Async(Login, ActivityReportSelection);
        }
        
        public GetActivityReportResult_With_Version_Info Get_ActivityReport_V4(Login Login, ActivityReportSelection_With_TimePeriodType ActivityReportSelection) {
            return this.Channel.Get_ActivityReport_V4(Login, ActivityReportSelection);
        }
        
        public System.Threading.Tasks.Task<GetActivityReportResult_With_Version_Info> Get_ActivityReport_V4Async(Login Login, ActivityReportSelection_With_TimePeriodType ActivityReportSelection) {
            return this.Channel.Get_ActivityReport_V4Async(Login, ActivityReportSelection);
        }
        
        public GetActivityReportResult_V5 Get_ActivityReport_V5(Login Login, ActivityReportSelection_With_TimePeriodType ActivityReportSelection, bool IncludeRegistrations) {
            return this.Channel.Get_ActivityReport_V5(Login, ActivityReportSelection, IncludeRegistrations);
        }
        
        public System.Threading.Tasks.Task<GetActivityReportResult_V5> Get_ActivityReport_V5Async(Login Login, ActivityReportSelection_With_TimePeriodType ActivityReportSelection, bool IncludeRegistrations) {
            return this.Channel.Get_ActivityReport_V5Async(Login, ActivityReportSelection, IncludeRegistrations);
        }
        
        public GetActivityReportResult_V6 Get_ActivityReport_V6(Login Login, ActivityReportSelection_With_TimePeriodType ActivityReportSelection, bool IncludeRegistrations) {
            return this.Channel.Get_ActivityReport_V6(Login, ActivityReportSelection, IncludeRegistrations);
        }
        
        public System.Threading.Tasks.Task<GetActivityReportResult_V6> Get_ActivityReport_V6Async(Login Login, ActivityReportSelection_With_TimePeriodType ActivityReportSelection, bool IncludeRegistrations) {
            return this.Channel.Get_ActivityReport_V6Async(Login, ActivityReportSelection, IncludeRegistrations);
        }
        
        public GetDistanceReport Get_DistanceReportSummary(Login Login, DistanceReportSelection DistanceReportSelection) {
            return this.Channel.Get_DistanceReportSummary(Login, DistanceReportSelection);
        }
        
        public System.Threading.Tasks.Task<GetDistanceReport> Get_DistanceReportSummaryAsync(Login Login, DistanceReportSelection DistanceReportSelection) {
            return this.Channel.Get_DistanceReportSummaryAsync(Login, DistanceReportSelection);
        }
        
        public GetDistanceReport_v2 Get_DistanceReportSummary_V2(Login Login, DistanceReportSelection DistanceReportSelection) {
            return this.Channel.Get_DistanceReportSummary_V2(Login, DistanceReportSelection);
        }
        
        public System.Threading.Tasks.Task<GetDistanceReport_v2> Get_DistanceReportSummary_V2Async(Login Login, DistanceReportSelection DistanceReportSelection) {
            return this.Channel.Get_DistanceReportSummary_V2Async(Login, DistanceReportSelection);
        }
        
        public GetTracerDistanceReport Get_TracerDistanceReport(Login Login, TracerDistanceReportSelection TracerDistanceReportSelection) {
            return this.Channel.Get_TracerDistanceReport(Login, TracerDistanceReportSelection);
        }
        
        public System.Threading.Tasks.Task<GetTracerDistanceReport> Get_TracerDistanceReportAsync(Login Login, TracerDistanceReportSelection TracerDistanceReportSelection) {
            return this.Channel.Get_TracerDistanceReportAsync(Login, TracerDistanceReportSelection);
        }
        
        public void Get_MapImage(int systemNr, string dispatcher, string password, string integrator, string vehicles, string drivers, string trailers, string begin, string end, string language, int width, int height, double zoom, bool IncludeInformation, bool IncludeAddressInformation) {
            this.Channel.Get_MapImage(systemNr, dispatcher, password, integrator, vehicles, drivers, trailers, begin, end, language, width, height, zoom, IncludeInformation, IncludeAddressInformation);
        }
        
        public System.Threading.Tasks.Task Get_MapImageAsync(int systemNr, string dispatcher, string password, string integrator, string vehicles, string drivers, string trailers, string begin, string end, string language, int width, int height, double zoom, bool IncludeInformation, bool IncludeAddressInformation) {
            return this.Channel.Get_MapImageAsync(systemNr, dispatcher, password, integrator, vehicles, drivers, trailers, begin, end, language, width, height, zoom, IncludeInformation, IncludeAddressInformation);
        }
        
        public void Get_MapImage_V2(int systemNr, string dispatcher, string password, string integrator, string vehicles, string drivers, string trailers, string begin, string end, string language, int width, int height, double zoom, bool IncludeInformation, bool IncludeAddressInformation) {
            this.Channel.Get_MapImage_V2(systemNr, dispatcher, password, integrator, vehicles, drivers, trailers, begin, end, language, width, height, zoom, IncludeInformation, IncludeAddressInformation);
        }
        
        public System.Threading.Tasks.Task Get_MapImage_V2Async(int systemNr, string dispatcher, string password, string integrator, string vehicles, string drivers, string trailers, string begin, string end, string language, int width, int height, double zoom, bool IncludeInformation, bool IncludeAddressInformation) {
            return this.Channel.Get_MapImage_V2Async(systemNr, dispatcher, password, integrator, vehicles, drivers, trailers, begin, end, language, width, height, zoom, IncludeInformation, IncludeAddressInformation);
        }
        
        public MapView Get_Map(Login Login, GetMapSelection MapSelection) {
            return this.Channel.Get_Map(Login, MapSelection);
        }
        
        public System.Threading.Tasks.Task<MapView> Get_MapAsync(Login Login, GetMapSelection MapSelection) {
            return this.Channel.Get_MapAsync(Login, MapSelection);
        }
        
        public MapView_V2 Get_Map_V2(Login Login, GetMapSelection MapSelection) {
            return this.Channel.Get_Map_V2(Login, MapSelection);
        }
        
        public System.Threading.Tasks.Task<MapView_V2> Get_Map_V2Async(Login Login, GetMapSelection MapSelection) {
            return this.Channel.Get_Map_V2Async(Login, MapSelection);
        }
        
        public GetCostCompensationReportResult Get_CostAndCompensationReport(Login Login, CostCompensationReportSelection CostCompensationReportSelection) {
            return this.Channel.Get_CostAndCompensationReport(Login, CostCompensationReportSelection);
        }
        
        public System.Threading.Tasks.Task<GetCostCompensationReportResult> Get_CostAndCompensationReportAsync(Login Login, CostCompensationReportSelection CostCompensationReportSelection) {
            return this.Channel.Get_CostAndCompensationReportAsync(Login, CostCompensationReportSelection);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Get_RefuelReportResponse ServiceSoap.Get_RefuelReport(Get_RefuelReportRequest request) {
            return this.Channel.Get_RefuelReport(request);
        }
        
        public GetRefuelReport Get_RefuelReport(Login Login, RefuelReportSelection RefuelReportSelection, int[] FuelTypes, System.Nullable<bool> IncludePreviousRefuel) {
            Get_RefuelReportRequest inValue = new Get_RefuelReportRequest();
            inValue.Login = Login;
            inValue.RefuelReportSelection = RefuelReportSelection;
            inValue.FuelTypes = FuelTypes;
            inValue.IncludePreviousRefuel = IncludePreviousRefuel;
            Get_RefuelReportResponse retVal = ((ServiceSoap)(this)).Get_RefuelReport(inValue);
            return retVal.Get_RefuelReportResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Get_RefuelReportResponse> ServiceSoap.Get_RefuelReportAsync(Get_RefuelReportRequest request) {
            return this.Channel.Get_RefuelReportAsync(request);
        }
        
        public System.Threading.Tasks.Task<Get_RefuelReportResponse> Get_RefuelReportAsync(Login Login, RefuelReportSelection RefuelReportSelection, int[] FuelTypes, System.Nullable<bool> IncludePreviousRefuel) {
            Get_RefuelReportRequest inValue = new Get_RefuelReportRequest();
            inValue.Login = Login;
            inValue.RefuelReportSelection = RefuelReportSelection;
            inValue.FuelTypes = FuelTypes;
            inValue.IncludePreviousRefuel = IncludePreviousRefuel;
            return ((ServiceSoap)(this)).Get_RefuelReportAsync(inValue);
        }
        
        public GetActivityReportDetailResult Get_ActivityReportDetail(Login Login, ActivityReportSelectionDetail ActivityReportSelection) {
            return this.Channel.Get_ActivityReportDetail(Login, ActivityReportSelection);
        }
        
        public System.Threading.Tasks.Task<GetActivityReportDetailResult> Get_ActivityReportDetailAsync(Login Login, ActivityReportSelectionDetail ActivityReportSelection) {
            return this.Channel.Get_ActivityReportDetailAsync(Login, ActivityReportSelection);
        }
        
        public GetActivityReportDetailResult_With_Remark_Info Get_ActivityReportDetail_V2(Login Login, ActivityReportSelectionDetail_With_Remark_Info ActivityReportSelection) {
            return this.Channel.Get_ActivityReportDetail_V2(Login, ActivityReportSelection);
        }
        
        public System.Threading.Tasks.Task<GetActivityReportDetailResult_With_Remark_Info> Get_ActivityReportDetail_V2Async(Login Login, ActivityReportSelectionDetail_With_Remark_Info ActivityReportSelection) {
            return this.Channel.Get_ActivityReportDetail_V2Async(Login, ActivityReportSelection);
        }
        
        public GetActivityReportDetailResult_With_Version_Info Get_ActivityReportDetail_V3(Login Login, ActivityReportSelectionDetail_With_Remark_Info ActivityReportSelection) {
            return this.Channel.Get_ActivityReportDetail_V3(Login, ActivityReportSelection);
        }
        
        public System.Threading.Tasks.Task<GetActivityReportDetailResult_With_Version_Info> Get_ActivityReportDetail_V3Async(Login Login, ActivityReportSelectionDetail_With_Remark_Info ActivityReportSelection) {
            return this.Channel.Get_ActivityReportDetail_V3Async(Login, ActivityReportSelection);
        }
        
        public GetActivityReportDetailResult_With_Version_Info Get_ActivityReportDetail_V4(Login Login, ActivityReportSelectionDetail_With_TimePeriodType ActivityReportSelection) {
            return this.Channel.Get_ActivityReportDetail_V4(Login, ActivityReportSelection);
        }
        
        public System.Threading.Tasks.Task<GetActivityReportDetailResult_With_Version_Info> Get_ActivityReportDetail_V4Async(Login Login, ActivityReportSelectionDetail_With_TimePeriodType ActivityReportSelection) {
            return this.Channel.Get_ActivityReportDetail_V4Async(Login, ActivityReportSelection);
        }
        
        public GetActivityReportDetailResult_V5 Get_ActivityReportDetail_V5(Login Login, ActivityReportSelectionDetail_With_TimePeriodType ActivityReportSelection, bool IncludeRegistrations) {
            return this.Channel.Get_ActivityReportDetail_V5(Login, ActivityReportSelection, IncludeRegistrations);
        }
        
        public System.Threading.Tasks.Task<GetActivityReportDetailResult_V5> Get_ActivityReportDetail_V5Async(Login Login, ActivityReportSelectionDetail_With_TimePeriodType ActivityReportSelection, bool IncludeRegistrations) {
            return this.Channel.Get_ActivityReportDetail_V5Async(Login, ActivityReportSelection, IncludeRegistrations);
        }
        
        public GetActivityReportDetailResult_V6 Get_ActivityReportDetail_V6(Login Login, ActivityReportSelectionDetail_With_TimePeriodType ActivityReportSelection, bool IncludeRegistrations) {
            return this.Channel.Get_ActivityReportDetail_V6(Login, ActivityReportSelection, IncludeRegistrations);
        }
        
        public System.Threading.Tasks.Task<GetActivityReportDetailResult_V6> Get_ActivityReportDetail_V6Async(Login Login, ActivityReportSelectionDetail_With_TimePeriodType ActivityReportSelection, bool IncludeRegistrations) {
            return this.Channel.Get_ActivityReportDetail_V6Async(Login, ActivityReportSelection, IncludeRegistrations);
        }
        
        public GetConsumptionReportResult Get_ConsumptionReport(Login Login, ConsumptionReportSelection ConsumptionReportSelection) {
            return this.Channel.Get_ConsumptionReport(Login, ConsumptionReportSelection);
        }
        
        public System.Threading.Tasks.Task<GetConsumptionReportResult> Get_ConsumptionReportAsync(Login Login, ConsumptionReportSelection ConsumptionReportSelection) {
            return this.Channel.Get_ConsumptionReportAsync(Login, ConsumptionReportSelection);
        }
        
        public Get_StreetInfoFromPositionResult Get_StreetInfoFromPosition(Login Login, Position[] Positions) {
            return this.Channel.Get_StreetInfoFromPosition(Login, Positions);
        }
        
        public System.Threading.Tasks.Task<Get_StreetInfoFromPositionResult> Get_StreetInfoFromPositionAsync(Login Login, Position[] Positions) {
            return this.Channel.Get_StreetInfoFromPositionAsync(Login, Positions);
        }
        
        public Get_PositionFromStreetInfoResult Get_PositionFromStreetInfo(Login Login, StreetInfo StreetInfo) {
            return this.Channel.Get_PositionFromStreetInfo(Login, StreetInfo);
        }
        
        public System.Threading.Tasks.Task<Get_PositionFromStreetInfoResult> Get_PositionFromStreetInfoAsync(Login Login, StreetInfo StreetInfo) {
            return this.Channel.Get_PositionFromStreetInfoAsync(Login, StreetInfo);
        }
        
        public GetMagellanAlarm Get_MagellanAlarm(Login Login, MagellanDataSelection_V2 MagellanDataSelection) {
            return this.Channel.Get_MagellanAlarm(Login, MagellanDataSelection);
        }
        
        public System.Threading.Tasks.Task<GetMagellanAlarm> Get_MagellanAlarmAsync(Login Login, MagellanDataSelection_V2 MagellanDataSelection) {
            return this.Channel.Get_MagellanAlarmAsync(Login, MagellanDataSelection);
        }
        
        public GetMagellanGeoZones Get_MagellanGeoZones(Login Login, MagellanGeoZoneSelection MagellanGeoZoneSelection) {
            return this.Channel.Get_MagellanGeoZones(Login, MagellanGeoZoneSelection);
        }
        
        public System.Threading.Tasks.Task<GetMagellanGeoZones> Get_MagellanGeoZonesAsync(Login Login, MagellanGeoZoneSelection MagellanGeoZoneSelection) {
            return this.Channel.Get_MagellanGeoZonesAsync(Login, MagellanGeoZoneSelection);
        }
        
        public GetMagellanTracers Get_MagellanTracers(Login Login, MagellanTracersSelection MagellanTracersSelection) {
            return this.Channel.Get_MagellanTracers(Login, MagellanTracersSelection);
        }
        
        public System.Threading.Tasks.Task<GetMagellanTracers> Get_MagellanTracersAsync(Login Login, MagellanTracersSelection MagellanTracersSelection) {
            return this.Channel.Get_MagellanTracersAsync(Login, MagellanTracersSelection);
        }
        
        public GetMagellanTracers_V2 Get_MagellanTracers_V2(Login Login, MagellanTracersSelection MagellanTracersSelection) {
            return this.Channel.Get_MagellanTracers_V2(Login, MagellanTracersSelection);
        }
        
        public System.Threading.Tasks.Task<GetMagellanTracers_V2> Get_MagellanTracers_V2Async(Login Login, MagellanTracersSelection MagellanTracersSelection) {
            return this.Channel.Get_MagellanTracers_V2Async(Login, MagellanTracersSelection);
        }
        
        public GetMagellanData Get_MagellanData(Login Login, MagellanDataSelection MagellanDataSelection) {
            return this.Channel.Get_MagellanData(Login, MagellanDataSelection);
        }
        
        public System.Threading.Tasks.Task<GetMagellanData> Get_MagellanDataAsync(Login Login, MagellanDataSelection MagellanDataSelection) {
            return this.Channel.Get_MagellanDataAsync(Login, MagellanDataSelection);
        }
        
        public GetMagellanData_V2 Get_MagellanData_V2(Login Login, MagellanDataSelection MagellanDataSelection) {
            return this.Channel.Get_MagellanData_V2(Login, MagellanDataSelection);
        }
        
        public System.Threading.Tasks.Task<GetMagellanData_V2> Get_MagellanData_V2Async(Login Login, MagellanDataSelection MagellanDataSelection) {
            return this.Channel.Get_MagellanData_V2Async(Login, MagellanDataSelection);
        }
        
        public InsertGeoFenceResult Insert_GeoFence(Login Login, GeoFenceInsert GeoFenceInsert) {
            return this.Channel.Insert_GeoFence(Login, GeoFenceInsert);
        }
        
        public System.Threading.Tasks.Task<InsertGeoFenceResult> Insert_GeoFenceAsync(Login Login, GeoFenceInsert GeoFenceInsert) {
            return this.Channel.Insert_GeoFenceAsync(Login, GeoFenceInsert);
        }
        
        public ExecutionResult Send_GeoFence_To_Vehicle(Login Login, GeoFenceVehicleSelection GeoFenceSelection) {
            return this.Channel.Send_GeoFence_To_Vehicle(Login, GeoFenceSelection);
        }
        
        public System.Threading.Tasks.Task<ExecutionResult> Send_GeoFence_To_VehicleAsync(Login Login, GeoFenceVehicleSelection GeoFenceSelection) {
            return this.Channel.Send_GeoFence_To_VehicleAsync(Login, GeoFenceSelection);
        }
        
        public ExecutionResult Remove_GeoFence_From_Vehicle(Login Login, GeoFenceVehicleSelection GeoFenceSelection) {
            return this.Channel.Remove_GeoFence_From_Vehicle(Login, GeoFenceSelection);
        }
        
        public System.Threading.Tasks.Task<ExecutionResult> Remove_GeoFence_From_VehicleAsync(Login Login, GeoFenceVehicleSelection GeoFenceSelection) {
            return this.Channel.Remove_GeoFence_From_VehicleAsync(Login, GeoFenceSelection);
        }
        
        public ExecutionResult Update_GeoFence(Login Login, GeoFenceUpdate GeoFenceUpdate) {
            return this.Channel.Update_GeoFence(Login, GeoFenceUpdate);
        }
        
        public System.Threading.Tasks.Task<ExecutionResult> Update_GeoFenceAsync(Login Login, GeoFenceUpdate GeoFenceUpdate) {
            return this.Channel.Update_GeoFenceAsync(Login, GeoFenceUpdate);
        }
        
        public GetGeoFencesResult Get_GeoFences(Login Login, GeoFenceSelection GeoFenceSelection) {
            return this.Channel.Get_GeoFences(Login, GeoFenceSelection);
        }
        
        public System.Threading.Tasks.Task<GetGeoFencesResult> Get_GeoFencesAsync(Login Login, GeoFenceSelection GeoFenceSelection) {
            return this.Channel.Get_GeoFencesAsync(Login, GeoFenceSelection);
        }
        
        public GetEcoMonitorReportResult Get_EcoMonitor_Report(Login Login, EcoMonitorReportSelection EcoMonitorReportSelection) {
            return this.Channel.Get_EcoMonitor_Report(Login, EcoMonitorReportSelection);
        }
        
        public System.Threading.Tasks.Task<GetEcoMonitorReportResult> Get_EcoMonitor_ReportAsync(Login Login, EcoMonitorReportSelection EcoMonitorReportSelection) {
            return this.Channel.Get_EcoMonitor_ReportAsync(Login, EcoMonitorReportSelection);
        }
        
        public GetTripReportSummary Get_TripReportSummary(Login Login, TripReportSummarySelection TripReportSummarySelection) {
            return this.Channel.Get_TripReportSummary(Login, TripReportSummarySelection);
        }
        
        public System.Threading.Tasks.Task<GetTripReportSummary> Get_TripReportSummaryAsync(Login Login, TripReportSummarySelection TripReportSummarySelection) {
            return this.Channel.Get_TripReportSummaryAsync(Login, TripReportSummarySelection);
        }
        
        public ExecutionResult Insert_ViaRoute(Login Login, ViaRouteInsert ViaRoute) {
            return this.Channel.Insert_ViaRoute(Login, ViaRoute);
        }
        
        public System.Threading.Tasks.Task<ExecutionResult> Insert_ViaRouteAsync(Login Login, ViaRouteInsert ViaRoute) {
            return this.Channel.Insert_ViaRouteAsync(Login, ViaRoute);
        }
        
        public ExecutionResult Send_ViaRoute_To_Vehicle(Login Login, ViaRouteVehicleSelection ViaRouteVehicleSelection) {
            return this.Channel.Send_ViaRoute_To_Vehicle(Login, ViaRouteVehicleSelection);
        }
        
        public System.Threading.Tasks.Task<ExecutionResult> Send_ViaRoute_To_VehicleAsync(Login Login, ViaRouteVehicleSelection ViaRouteVehicleSelection) {
            return this.Channel.Send_ViaRoute_To_VehicleAsync(Login, ViaRouteVehicleSelection);
        }
        
        public ExportViaRouteResult Export_ViaRoute_GPX(Login Login, IdentifierViaRoute ViaRoute) {
            return this.Channel.Export_ViaRoute_GPX(Login, ViaRoute);
        }
        
        public System.Threading.Tasks.Task<ExportViaRouteResult> Export_ViaRoute_GPXAsync(Login Login, IdentifierViaRoute ViaRoute) {
            return this.Channel.Export_ViaRoute_GPXAsync(Login, ViaRoute);
        }
        
        public ExecutionResult Import_ViaRoute_GPX(Login Login, ViaRouteInsertGPX ViaRouteInsertGPX) {
            return this.Channel.Import_ViaRoute_GPX(Login, ViaRouteInsertGPX);
        }
        
        public System.Threading.Tasks.Task<ExecutionResult> Import_ViaRoute_GPXAsync(Login Login, ViaRouteInsertGPX ViaRouteInsertGPX) {
            return this.Channel.Import_ViaRoute_GPXAsync(Login, ViaRouteInsertGPX);
        }
        
        public virtual System.Threading.Tasks.Task OpenAsync() {
            System.ServiceModel.ICommunicationObject communicationObject = this;
            return System.Threading.Tasks.Task.Factory.FromAsync(communicationObject.BeginOpen(null, null), new System.Action<System.IAsyncResult>(communicationObject.EndOpen));
        }
        
        public virtual System.Threading.Tasks.Task CloseAsync() {
            System.ServiceModel.ICommunicationObject communicationObject = this;
            return System.Threading.Tasks.Task.Factory.FromAsync(communicationObject.BeginClose(null, null), new System.Action<System.IAsyncResult>(communicationObject.EndClose));
        }
        
        private static System.ServiceModel.Channels.Binding GetBindingForEndpoint(EndpointConfiguration endpointConfiguration) {
            if ((endpointConfiguration == EndpointConfiguration.ServiceSoap)) {
                System.ServiceModel.BasicHttpBinding result = new System.ServiceModel.BasicHttpBinding();
                result.MaxBufferSize = int.MaxValue;
                result.ReaderQuotas = System.Xml.XmlDictionaryReaderQuotas.Max;
                result.MaxReceivedMessageSize = int.MaxValue;
                result.AllowCookies = true;
                result.Security.Mode = System.ServiceModel.BasicHttpSecurityMode.Transport;
                return result;
            }
            if ((endpointConfiguration == EndpointConfiguration.ServiceSoap12)) {
                System.ServiceModel.Channels.CustomBinding result = new System.ServiceModel.Channels.CustomBinding();
                System.ServiceModel.Channels.TextMessageEncodingBindingElement textBindingElement = new System.ServiceModel.Channels.TextMessageEncodingBindingElement();
                textBindingElement.MessageVersion = System.ServiceModel.Channels.MessageVersion.CreateVersion(System.ServiceModel.EnvelopeVersion.Soap12, System.ServiceModel.Channels.AddressingVersion.None);
                result.Elements.Add(textBindingElement);
                System.ServiceModel.Channels.HttpsTransportBindingElement httpsBindingElement = new System.ServiceModel.Channels.HttpsTransportBindingElement();
                httpsBindingElement.AllowCookies = true;
                httpsBindingElement.MaxBufferSize = int.MaxValue;
                httpsBindingElement.MaxReceivedMessageSize = int.MaxValue;
                result.Elements.Add(httpsBindingElement);
                return result;
            }
            throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
        }
        
        private static System.ServiceModel.EndpointAddress GetEndpointAddress(EndpointConfiguration endpointConfiguration) {
            if ((endpointConfiguration == EndpointConfiguration.ServiceSoap)) {
                return new System.ServiceModel.EndpointAddress("https://demo.tx-connect.com/IWS2/service.asmx");
            }
            if ((endpointConfiguration == EndpointConfiguration.ServiceSoap12)) {
                return new System.ServiceModel.EndpointAddress("https://demo.tx-connect.com/IWS2/service.asmx");
            }
            throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
        }
        
        public enum EndpointConfiguration {
            
            ServiceSoap,
            
            ServiceSoap12,
        }
    }
}

#pragma warning restore 1591
