/*
 * Shipment and delivery operations are passed to the database through stored procedure calls.
 * Every method forwards its arguments as name/value pairs through the injected IDatabaseAccess,
 * and most methods hand the returned DataSet to DispatchV2.ParseDataContainer. The only state is
 * that database access object, so calls carry no order between them apart from the ordering each
 * procedure keeps itself. Methods that take lists first build a DataTable whose columns are added
 * in a fixed order and pass it as a table-typed parameter. The SetStatus… methods are thin
 * wrappers that fill fixed values and delegate down a chain, for example SetStatusToPickup →
 * SetStatusToPickupWithResource → UpdateToPickupStatus.
 */
using System.Data;
using NodaTime;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Dispatch;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Dispatching;
using Cyritia.Main.Utility;
using DateTime = System.DateTime;

namespace Cyritia.Main.Server.Dispatching;

/// <summary>
/// Server methods related to shipment objects
/// </summary>
public class Shipments : IShipments, IDatabaseAccesssProperty
{
    /// <summary>
    /// The single dependency of the class. It is assigned once in the constructor and is read by
    /// every method, both to run procedures and to use helpers such as NullIfZeroOrEmpty and
    /// ConvertTimeToUtc.
    /// </summary>
    private readonly IDatabaseAccess _databaseAccess;

    /// <summary>
    /// Exposes the same instance that the methods use, to satisfy IDatabaseAccesssProperty.
    /// </summary>
    public IDatabaseAccess DatabaseAccess => _databaseAccess;

    /// <summary>
    /// The argument is stored as given, without a check. Every method dereferences it, so the
    /// instance must be non-null for any call to work.
    /// </summary>
    public Shipments(IDatabaseAccess databaseAccess)
    {
        _databaseAccess = databaseAccess;
    }

    /// <summary>
    /// Gets single delivery/shipment
    /// </summary>
    [MethodAccess(AOB_AccessObject.SCHEDULING, ACL_AccessLevel.Read)]
    [MethodAccess(AOB_AccessObject.KORTTUR, ACL_AccessLevel.Read)]
    public DataContainer GetSingleDelivery(int OFF_Id, int DEL_Id, bool increaseUpdateCounter)
    {
        // The boolean is forwarded under the key "IncreaseUpdateCounter". The key strings here and
        // elsewhere must match the procedure's parameter names, because they are the only link
        // between the C# arguments and the procedure.
        return DispatchV2.ParseDataContainer(_databaseAccess.ExecuteDataSet(
            "k2_sw2_del_get_single", "OFF_Id", OFF_Id, "DEL_Id", DEL_Id,
            "IncreaseUpdateCounter", increaseUpdateCounter));
    }

    /// <summary>
    /// Gets single delivery/shipment by shipment id
    /// </summary>
    [MethodAccess(AOB_AccessObject.SCHEDULING, ACL_AccessLevel.Read)]
    [MethodAccess(AOB_AccessObject.KORTTUR, ACL_AccessLevel.Read)]
    public DataContainer GetSingleDeliveryByShipmentId(int OFF_Id, int SHI_Id)
    {
        // Looks up the same kind of result as GetSingleDelivery, but is keyed by SHI_Id instead of
        // DEL_Id, through a separate procedure.
        return DispatchV2.ParseDataContainer(_databaseAccess.ExecuteDataSet(
            "k2_sw2_del_get_single_by_shipment_id", "OFF_Id", OFF_Id, "SHI_Id", SHI_Id));
    }

    /// <summary>
    /// Creates table with address indicies
    /// </summary>
    internal DataTable GetAddressIndiciesParametersTable(List<AddressIndiciesParameters> parameters)
    {
        // Builds the table-typed parameter for UpdateAddressIndicies. DataRowCollection.Add(params
        // object[]) fills cells by position, so the ten columns added below and the ten values in
        // each Rows.Add call must stay in the same order.
        var dataTable = new DataTable();

        dataTable.Columns.Add("OFF_Id", typeof(int));
        dataTable.Columns.Add("SHI_Id", typeof(int));
        dataTable.Columns.Add("SHI_AddressIndexFrom", typeof(int));
        dataTable.Columns.Add("SHI_AddressIndexTo", typeof(int));
        // The three DateTime columns receive values converted with ConvertTimeToUtc in the row
        // loop, not the raw values of the parameter objects.
        dataTable.Columns.Add("SHI_EstimatedPickupTime", typeof(DateTime));
        dataTable.Columns.Add("SHI_EstimatedDeliveryTime", typeof(DateTime));
        dataTable.Columns.Add("Description", typeof(string));
        dataTable.Columns.Add("LogTime", typeof(DateTime));
        dataTable.Columns.Add("Automatic", typeof(bool));
        dataTable.Columns.Add("ReorderAllowed", typeof(bool));

        // A null list still yields a table that has all ten columns and zero rows, so the
        // procedure always receives a correctly shaped table.
        if (parameters != null)
        {
            foreach (var parameter in parameters)
            {
                // One row is added per list entry, in list order. Each of the three times is
                // converted with the same AdjustedTime.Time.TimeZoneInfo, so every row is
                // converted against a single zone read at call time. The ids, Description and both
                // flags go in as they are.
                dataTable.Rows.Add(
                    parameter.OFF_Id,
                    parameter.SHI_Id,
                    parameter.SHI_AddressIndexFrom,
                    parameter.SHI_AddressIndexTo,
                    _databaseAccess.ConvertTimeToUtc(
                        parameter.SHI_EstimatedPickupTime, AdjustedTime.Time.TimeZoneInfo),
                    _databaseAccess.ConvertTimeToUtc(
                        parameter.SHI_EstimatedDeliveryTime, AdjustedTime.Time.TimeZoneInfo),
                    parameter.Description,
                    _databaseAccess.ConvertTimeToUtc(
                        parameter.LogTime, AdjustedTime.Time.TimeZoneInfo),
                    parameter.Automatic,
                    parameter.ReorderAllowed);
            }
        }
        // The caller passes this table in a single procedure call, so all rows travel together.
        return dataTable;
    }

    /// <summary>
    /// Creates table with resource suggestion parameters
    /// </summary>
    internal DataTable GetResourceSuggestionParametersTable(
        List<ResourceSuggestionParameters> parameters)
    {
        // Builds the table-typed parameter for SetResourceSuggestion in the same way as the
        // address-index table, with nine positional columns.
        var dataTable = new DataTable();

        dataTable.Columns.Add("OFF_Id", typeof(int));
        dataTable.Columns.Add("SHI_Id", typeof(int));
        // The three suggestion ids take cells 3 to 5 of each row. Unlike the Update methods, zero
        // ids are written here as they are and are not passed through NullIfZeroOrEmpty.
        dataTable.Columns.Add("SHI_OFF_Id_Resource_Suggestion", typeof(int));
        dataTable.Columns.Add("SHI_VHC_Id_Suggestion", typeof(int));
        dataTable.Columns.Add("SHI_EMP_Id_Suggestion", typeof(int));
        dataTable.Columns.Add("SHI_AddressIndexFrom_Suggestion", typeof(int));
        dataTable.Columns.Add("SHI_AddressIndexTo_Suggestion", typeof(int));
        dataTable.Columns.Add("SHI_EstimatedPickupTime_Suggestion", typeof(DateTime));
        dataTable.Columns.Add("SHI_EstimatedDeliveryTime_Suggestion", typeof(DateTime));

        // A null list gives an empty nine-column table instead of an exception.
        if (parameters != null)
        {
            foreach (var parameter in parameters)
            {
                // The values must follow the nine columns above in order. Only the two estimated
                // times are converted with ConvertTimeToUtc against
                // AdjustedTime.Time.TimeZoneInfo; the five ids and two address indices are copied
                // unchanged.
                dataTable.Rows.Add(
                    parameter.OFF_Id,
                    parameter.SHI_Id,
                    parameter.SHI_OFF_Id_Resource_Suggestion,
                    parameter.SHI_VHC_Id_Suggestion,
                    parameter.SHI_EMP_Id_Suggestion,
                    parameter.SHI_AddressIndexFrom_Suggestion,
                    parameter.SHI_AddressIndexTo_Suggestion,
                    _databaseAccess.ConvertTimeToUtc(
                        parameter.SHI_EstimatedPickupTime_Suggestion,
                        AdjustedTime.Time.TimeZoneInfo),
                    _databaseAccess.ConvertTimeToUtc(
                        parameter.SHI_EstimatedDeliveryTime_Suggestion,
                        AdjustedTime.Time.TimeZoneInfo));
            }
        }
        // Returned to SetResourceSuggestion, the only caller.
        return dataTable;
    }

    /// <summary>
    /// Sets resource suggestion to shipment
    /// </summary>
    [MethodAccess(AOB_AccessObject.SCHEDULING, ACL_AccessLevel.Read)]
    [MethodAccess(AOB_AccessObject.KORTTUR, ACL_AccessLevel.Read)]
    public DataContainer SetResourceSuggestion(List<ResourceSuggestionParameters> parameters)
    {
        // The key string carries the procedure parameter name and, after "tabletype:", the table
        // type name. The DataTable from GetResourceSuggestionParametersTable is the value, so its
        // columns must fit that table type.
        return DispatchV2.ParseDataContainer(_databaseAccess.ExecuteDataSet(
            "k2_sw_shi_set_resource_suggestion",
            "Parameters=tabletype:ResourceSuggestionParameters",
            GetResourceSuggestionParametersTable(parameters)));
    }

    /// <summary>
    /// Updates information in the database about given shipment. Sets new status, resource, address index, estimated times and writes updates in log.
    /// </summary>
    [MethodAccess(AOB_AccessObject.SCHEDULING, ACL_AccessLevel.Modify)]
    [MethodAccess(AOB_AccessObject.KORTTUR, ACL_AccessLevel.Modify)]
    [MethodAccess(AOB_AccessObject.SCHEDULING, ACL_AccessLevel.Read)]
    [MethodAccess(AOB_AccessObject.KORTTUR, ACL_AccessLevel.Read)]
    public DataContainer Update(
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
        bool ResourceAssignment,
        bool NoInitialStatusUpdate,
        DateTime? SHI_LogPickupTime,
        DateTime? SHI_LogDeliveryTime,
        bool? sendPushMessage,
        string callingSource,
        bool routeOptimizationAction)
    {
        // STS_Id and the six optional ids go through NullIfZeroOrEmpty, while OFF_Id, SHI_Id,
        // OFF_Id_Resource and USR_Id are sent as they are. The two nullable log times,
        // sendPushMessage and callingSource are also passed through as received. SetStatus reaches
        // this call with NoInitialStatusUpdate forced to false.
        return DispatchV2.ParseDataContainer(_databaseAccess.ExecuteDataSet(
            "k2_sw_shi_update", 
            "OFF_Id", OFF_Id,
            "SHI_Id", SHI_Id,
            "STS_Id", _databaseAccess.NullIfZeroOrEmpty(STS_Id),
            "OFF_Id_Resource", OFF_Id_Resource,
            "EMP_Id", _databaseAccess.NullIfZeroOrEmpty(EMP_Id),
            "VHC_Id", _databaseAccess.NullIfZeroOrEmpty(VHC_Id),
            "WSE_Id", _databaseAccess.NullIfZeroOrEmpty(WSE_Id),
            "SCO_Id", _databaseAccess.NullIfZeroOrEmpty(SCO_Id),
            "ROU_OFF_Id", _databaseAccess.NullIfZeroOrEmpty(ROU_OFF_Id),
            "ROU_Id", _databaseAccess.NullIfZeroOrEmpty(ROU_Id),
            "USR_Id", USR_Id,
            "SyncResponse", SyncResponse,
            "ValidateDriver", ValidateDriver,
            "ResourceAssignment", ResourceAssignment,
            "NoInitialStatusUpdate", NoInitialStatusUpdate,
            "SHI_LogPickupTime", SHI_LogPickupTime,
            "SHI_LogDeliveryTime", SHI_LogDeliveryTime,
            "SendPushMessage", sendPushMessage,
            "CallingSource", callingSource,
            "RouteOptimizationAction", routeOptimizationAction));
    }

    /// <summary>
    /// Updates a consignment parent
    /// </summary>
    [MethodAccess(AOB_AccessObject.SCHEDULING, ACL_AccessLevel.Modify)]
    [MethodAccess(AOB_AccessObject.KORTTUR, ACL_AccessLevel.Modify)]
    public DataContainer UpdateConsignmentParent(
        int OFF_Id,
        int DEL_Id_Consignment,
        int SHI_Id_Child,
        int STS_Id,
        int USR_Id)
    {
        // STS_Id goes through NullIfZeroOrEmpty, and the procedure is addressed by the
        // consignment's DEL_Id rather than by a shipment id.
        return DispatchV2.ParseDataContainer(_databaseAccess.ExecuteDataSet(
            "k2_sw_shi_update_consignment_parent",
            "OFF_Id", OFF_Id,
            "DEL_Id_Consignment", DEL_Id_Consignment,
            "STS_Id", _databaseAccess.NullIfZeroOrEmpty(STS_Id),
            "USR_Id", USR_Id));
    }

    /// <summary>
    /// Updates shipment trailer.
    /// </summary>
    /// <param name="OFF_Id">The Office Id</param>
    /// <param name="SHI_Id">The Shipment Id</param>
    /// <param name="OFF_Id_Resource">The Resource Office Id</param>
    /// <param name="VHC_Id_Trailer">The Vehicle Id of the trailer that should be used</param>
    /// <param name="OFF_Id_Resource_Current">The current resource office id</param>
    /// <param name="VHC_Id_Trailer_Current">The current trailer vehicle id</param>
    /// <param name="clearIfSame">If VHC_Id_Trailer_Current and OFF_Id_Resource_Current is the same as the parameters to this procedure, 
    /// then it shouldn't update, unless this parameter is true</param>
    [MethodAccess(AOB_AccessObject.SCHEDULING, ACL_AccessLevel.Modify)]
    [MethodAccess(AOB_AccessObject.KORTTUR, ACL_AccessLevel.Modify)]
    [MethodAccess(AOB_AccessObject.SCHEDULING, ACL_AccessLevel.Read)]
    public DataContainer UpdateTrailer(int OFF_Id, int SHI_Id, int OFF_Id_Resource, int VHC_Id_Trailer,
        int OFF_Id_Resource_Current, int VHC_Id_Trailer_Current, bool clearIfSame)
    {
        // Both trailer vehicle ids go through NullIfZeroOrEmpty, while the new and current
        // resource office ids are sent as they are. The current pair travels together with
        // clearIfSame, so the procedure can compare current against requested values as the
        // parameter docs describe.
        return DispatchV2.ParseDataContainer(_databaseAccess.ExecuteDataSet(
            "k2_sw_shi_update_trailer",
            "OFF_Id", OFF_Id,
            "SHI_Id", SHI_Id,
            "OFF_Id_Resource", OFF_Id_Resource,
            "VHC_Id_Trailer", _databaseAccess.NullIfZeroOrEmpty(VHC_Id_Trailer),
            "OFF_Id_Resource_Current", OFF_Id_Resource_Current,
            "VHC_Id_Trailer_Current", _databaseAccess.NullIfZeroOrEmpty(VHC_Id_Trailer_Current),
            "ClearIfSame", clearIfSame));
    }

    /// <summary>
    /// Updates shipment status to the first status.
    /// </summary>
    [MethodAccess(AOB_AccessObject.SCHEDULING, ACL_AccessLevel.Modify)]
    [MethodAccess(AOB_AccessObject.KORTTUR, ACL_AccessLevel.Modify)]
    public DataContainer UpdateToFirstStatus(int OFF_Id, int SHI_Id, int USR_Id,
        bool keepResource, bool? sendPushMessage)
    {
        // KeepResource and the nullable SendPushMessage are forwarded without change. No resource
        // ids are sent in this variant.
        return
            DispatchV2.ParseDataContainer(_databaseAccess.ExecuteDataSet(
                "k2_sw_shi_update_to_first_status",
                "OFF_Id", OFF_Id,
                "SHI_Id", SHI_Id,
                "USR_Id", USR_Id,
                "KeepResource", keepResource,
                "SendPushMessage", sendPushMessage));
    }

    /// <summary>
    /// Updates shipment to next status
    /// </summary>
    [MethodAccess(AOB_AccessObject.SCHEDULING, ACL_AccessLevel.Modify)]
    [MethodAccess(AOB_AccessObject.KORTTUR, ACL_AccessLevel.Modify)]
    public DataContainer UpdateToNextStatus(int OFF_Id, int SHI_Id,
        int OFF_Id_Resource, int EMP_Id, int VHC_Id, int WSE_Id, int SCO_Id,
        int ROU_OFF_Id, int ROU_Id, int USR_Id, bool? sendPushMessage, int STS_Id_Local)
    {
        // The resource ids follow the same NullIfZeroOrEmpty pattern as Update, but STS_Id_Local
        // is sent as it is. This parameter list is identical to UpdateToPreviousStatus, so a
        // change to one usually has to be mirrored in the other.
        return DispatchV2.ParseDataContainer(_databaseAccess.ExecuteDataSet(
            "k2_sw_shi_update_to_next_status",
            "OFF_Id", OFF_Id,
            "SHI_Id", SHI_Id,
            "OFF_Id_Resource", OFF_Id_Resource,
            "EMP_Id", _databaseAccess.NullIfZeroOrEmpty(EMP_Id),
            "VHC_Id", _databaseAccess.NullIfZeroOrEmpty(VHC_Id),
            "WSE_Id", _databaseAccess.NullIfZeroOrEmpty(WSE_Id),
            "SCO_Id", _databaseAccess.NullIfZeroOrEmpty(SCO_Id),
            "ROU_OFF_Id", _databaseAccess.NullIfZeroOrEmpty(ROU_OFF_Id),
            "ROU_Id", _databaseAccess.NullIfZeroOrEmpty(ROU_Id),
            "USR_Id", USR_Id,
            "SendPushMessage", sendPushMessage,
            "STS_Id_Local", STS_Id_Local));
    }

    /// <summary>
    /// Updates shipment to previous status
    /// </summary>
    [MethodAccess(AOB_AccessObject.SCHEDULING, ACL_AccessLevel.Modify)]
    [MethodAccess(AOB_AccessObject.KORTTUR, ACL_AccessLevel.Modify)]
    public DataContainer UpdateToPreviousStatus(int OFF_Id, int SHI_Id,
        int OFF_Id_Resource, int EMP_Id, int VHC_Id, int WSE_Id, int SCO_Id,
        int ROU_OFF_Id, int ROU_Id, int USR_Id, bool? sendPushMessage, int STS_Id_Local)
    {
        // Same arguments and wrapping as UpdateToNextStatus. Only the procedure name differs.
        return DispatchV2.ParseDataContainer(_databaseAccess.ExecuteDataSet(
            "k2_sw_shi_update_to_previous_status",
            "OFF_Id", OFF_Id,
            "SHI_Id", SHI_Id,
            "OFF_Id_Resource", OFF_Id_Resource,
            "EMP_Id", _databaseAccess.NullIfZeroOrEmpty(EMP_Id),
            "VHC_Id", _databaseAccess.NullIfZeroOrEmpty(VHC_Id),
            "WSE_Id", _databaseAccess.NullIfZeroOrEmpty(WSE_Id),
            "SCO_Id", _databaseAccess.NullIfZeroOrEmpty(SCO_Id),
            "ROU_OFF_Id", _databaseAccess.NullIfZeroOrEmpty(ROU_OFF_Id),
            "ROU_Id", _databaseAccess.NullIfZeroOrEmpty(ROU_Id),
            "USR_Id", USR_Id,
            "SendPushMessage", sendPushMessage,
            "STS_Id_Local", STS_Id_Local));
    }

    /// <summary>
    /// Updates shipment and its delivery to final status.
    /// </summary>
    [MethodAccess(AOB_AccessObject.SCHEDULING, ACL_AccessLevel.Read)]
    [MethodAccess(AOB_AccessObject.KORTTUR, ACL_AccessLevel.Read)]
    public DataContainer UpdateToFinalStatus(int OFF_Id, int SHI_Id, int OFF_Id_Resource, int EMP_Id,
        int VHC_Id, int WSE_Id, int SCO_Id, int ROU_OFF_Id, int ROU_Id, int USR_Id,
        bool? sendPushMessage, DateTime? SHI_LogDeliveryTime)
    {
        // Unlike Update, USR_Id also goes through NullIfZeroOrEmpty here. SetStatusToFinal calls
        // this method with zeros for all seven ids between SHI_Id and USR_Id.
        return
            DispatchV2.ParseDataContainer(_databaseAccess.ExecuteDataSet(
                "k2_sw_shi_update_to_final_status",
                "OFF_Id", OFF_Id,
                "SHI_Id", SHI_Id,
                "OFF_Id_Resource", OFF_Id_Resource,
                "EMP_Id", _databaseAccess.NullIfZeroOrEmpty(EMP_Id),
                "VHC_Id", _databaseAccess.NullIfZeroOrEmpty(VHC_Id),
                "WSE_Id", _databaseAccess.NullIfZeroOrEmpty(WSE_Id),
                "SCO_Id", _databaseAccess.NullIfZeroOrEmpty(SCO_Id),
                "ROU_OFF_Id", _databaseAccess.NullIfZeroOrEmpty(ROU_OFF_Id),
                "ROU_Id", _databaseAccess.NullIfZeroOrEmpty(ROU_Id),
                "USR_Id", _databaseAccess.NullIfZeroOrEmpty(USR_Id),
                "SendPushMessage", sendPushMessage,
                "SHI_LogDeliveryTime", SHI_LogDeliveryTime));
    }

    /// <summary>
    /// Updates shipment and its delivery to status Pickup.
    /// </summary>
    [MethodAccess(AOB_AccessObject.SCHEDULING, ACL_AccessLevel.Read)]
    [MethodAccess(AOB_AccessObject.KORTTUR, ACL_AccessLevel.Read)]
    public DataContainer UpdateToPickupStatus(int OFF_Id, int SHI_Id, int OFF_Id_Resource, int EMP_Id,
        int VHC_Id, int WSE_Id, int SCO_Id, int ROU_OFF_Id, int ROU_Id, int USR_Id,
        bool? sendPushMessage, DateTime? SHI_LogPickupTime)
    {
        // Target of SetStatusToPickupWithResource. USR_Id is wrapped in NullIfZeroOrEmpty like the
        // other ids, and SHI_LogPickupTime is passed through unconverted, whether it is null or
        // not.
        return DispatchV2.ParseDataContainer(_databaseAccess.ExecuteDataSet(
            "k2_sw_shi_update_to_pickup_status",
            "OFF_Id", OFF_Id,
            "SHI_Id", SHI_Id,
            "OFF_Id_Resource", OFF_Id_Resource,
            "EMP_Id", _databaseAccess.NullIfZeroOrEmpty(EMP_Id),
            "VHC_Id", _databaseAccess.NullIfZeroOrEmpty(VHC_Id),
            "WSE_Id", _databaseAccess.NullIfZeroOrEmpty(WSE_Id),
            "SCO_Id", _databaseAccess.NullIfZeroOrEmpty(SCO_Id),
            "ROU_OFF_Id", _databaseAccess.NullIfZeroOrEmpty(ROU_OFF_Id),
            "ROU_Id", _databaseAccess.NullIfZeroOrEmpty(ROU_Id),
            "USR_Id", _databaseAccess.NullIfZeroOrEmpty(USR_Id),
            "SendPushMessage", sendPushMessage,
            "SHI_LogPickupTime", SHI_LogPickupTime));
    }

    /// <summary>
    /// Updates shipment and its delivery to status Delivery
    /// </summary>
    [MethodAccess(AOB_AccessObject.SCHEDULING, ACL_AccessLevel.Read)]
    [MethodAccess(AOB_AccessObject.KORTTUR, ACL_AccessLevel.Read)]
    public DataContainer UpdateToDeliveryStatus(int OFF_Id, int SHI_Id, int OFF_Id_Resource, int EMP_Id,
        int VHC_Id, int WSE_Id, int SCO_Id, int ROU_OFF_Id, int ROU_Id, int USR_Id,
        bool? sendPushMessage, DateTime? SHI_LogDeliveryTime)
    {
        // Mirrors UpdateToPickupStatus, but calls the delivery procedure and carries
        // SHI_LogDeliveryTime. SetStatusToDeliveryWithResource is its caller.
        return DispatchV2.ParseDataContainer(_databaseAccess.ExecuteDataSet(
            "k2_sw_shi_update_to_delivery_status",
            "OFF_Id", OFF_Id,
            "SHI_Id", SHI_Id,
            "OFF_Id_Resource", OFF_Id_Resource,
            "EMP_Id", _databaseAccess.NullIfZeroOrEmpty(EMP_Id),
            "VHC_Id", _databaseAccess.NullIfZeroOrEmpty(VHC_Id),
            "WSE_Id", _databaseAccess.NullIfZeroOrEmpty(WSE_Id),
            "SCO_Id", _databaseAccess.NullIfZeroOrEmpty(SCO_Id),
            "ROU_OFF_Id", _databaseAccess.NullIfZeroOrEmpty(ROU_OFF_Id),
            "ROU_Id", _databaseAccess.NullIfZeroOrEmpty(ROU_Id),
            "USR_Id", _databaseAccess.NullIfZeroOrEmpty(USR_Id),
            "SendPushMessage", sendPushMessage,
            "SHI_LogDeliveryTime", SHI_LogDeliveryTime));
    }

    /// <summary>
    /// Sets sync status
    /// </summary>
    [MethodAccess(AOB_AccessObject.SCHEDULING, ACL_AccessLevel.Read)]
    [MethodAccess(AOB_AccessObject.KORTTUR, ACL_AccessLevel.Read)]
    public DataContainer SetSyncStatus(int OFF_Id, int SHI_Id, int SSS_Id, int USR_Id)
    {
        // All four values are sent as they are. No NullIfZeroOrEmpty wrapping is applied here.
        return DispatchV2.ParseDataContainer(_databaseAccess.ExecuteDataSet(
            "k2_sw_shi_set_sync_status", 
            "OFF_Id", OFF_Id, 
            "SHI_Id", SHI_Id, 
            "SSS_Id", SSS_Id,
            "USR_Id", USR_Id));
    }

    /// <summary>
    /// Sets the given status
    /// </summary>
    [MethodAccess(AOB_AccessObject.SCHEDULING, ACL_AccessLevel.Read)]
    [MethodAccess(AOB_AccessObject.KORTTUR, ACL_AccessLevel.Read)]
    public DataContainer SetStatus(int OFF_Id, int SHI_Id, int STS_Id, int USR_Id,
        int OFF_Id_Resource, int EMP_Id, int VHC_Id, int WSE_Id, int SCO_Id,
        int ROU_OFF_Id, int ROU_Id, bool SyncResponse, bool ValidateDriver, bool resourceAssignment,
        DateTime? SHI_LogPickupTime, DateTime? SHI_LogDeliveryTime, bool? sendPushMessage,
        string callingSource, bool routeOptimizationAction)
    {
        // Delegates to Update with positional arguments. The fifteenth argument,
        // NoInitialStatusUpdate, is fixed to false, and everything else keeps its position.
        // Because most arguments are int or bool, a reordering here would still compile and would
        // silently send values to the wrong keys.
        return Update(OFF_Id, SHI_Id, STS_Id, OFF_Id_Resource, EMP_Id, VHC_Id, WSE_Id, SCO_Id,
            ROU_OFF_Id, ROU_Id, USR_Id, SyncResponse, ValidateDriver, resourceAssignment, false,
            SHI_LogPickupTime, SHI_LogDeliveryTime, sendPushMessage, callingSource, routeOptimizationAction);
    }

    /// <summary>
    /// Sets the status of the given shipment to Final
    /// </summary>
    [MethodAccess(AOB_AccessObject.SCHEDULING, ACL_AccessLevel.Read)]
    [MethodAccess(AOB_AccessObject.KORTTUR, ACL_AccessLevel.Read)]
    public DataContainer SetStatusToFinal(int OFF_Id, int SHI_Id, int USR_Id, bool? sendPushMessage,
        DateTime? SHI_LogDeliveryTime)
    {
        // Passes 0 for OFF_Id_Resource, EMP_Id, VHC_Id, WSE_Id, SCO_Id, ROU_OFF_Id and ROU_Id. In
        // UpdateToFinalStatus the 0 for OFF_Id_Resource is sent as it is, while the other six
        // zeros go through NullIfZeroOrEmpty.
        return UpdateToFinalStatus(OFF_Id, SHI_Id, 0, 0, 0, 0, 0, 0, 0, USR_Id,
            sendPushMessage, SHI_LogDeliveryTime);
    }

    /// <summary>
    /// Sets the status of the given shipment to Pickup
    /// </summary>
    [MethodAccess(AOB_AccessObject.SCHEDULING, ACL_AccessLevel.Read)]
    [MethodAccess(AOB_AccessObject.KORTTUR, ACL_AccessLevel.Read)]
    public DataContainer SetStatusToPickup(int OFF_Id, int SHI_Id, int USR_Id, bool? sendPushMessage,
        DateTime? SHI_LogPickupTime)
    {
        // Fills OFF_Id_Resource, EMP_Id, VHC_Id and SCO_Id with 0 and continues down the pickup
        // chain to UpdateToPickupStatus.
        return SetStatusToPickupWithResource(OFF_Id, SHI_Id, 0, 0, 0, 0, USR_Id,
            sendPushMessage, SHI_LogPickupTime);
    }

    /// <summary>
    /// Sets the status of the given shipment to Pickup and assigns the resource
    /// </summary>
    [MethodAccess(AOB_AccessObject.SCHEDULING, ACL_AccessLevel.Read)]
    [MethodAccess(AOB_AccessObject.KORTTUR, ACL_AccessLevel.Read)]
    public DataContainer SetStatusToPickupWithResource(int OFF_Id, int SHI_Id, int OFF_Id_Resource,
        int EMP_Id, int VHC_Id, int SCO_Id, int USR_Id, bool? sendPushMessage,
        DateTime? SHI_LogPickupTime)
    {
        // WSE_Id, ROU_OFF_Id and ROU_Id are fixed to 0, so only four resource fields can be set
        // through this path. Example: calling SetStatusToPickup(1, 5, 7, null, t) ends up in
        // UpdateToPickupStatus(1, 5, 0, 0, 0, 0, 0, 0, 0, 7, null, t).
        return UpdateToPickupStatus(OFF_Id, SHI_Id, OFF_Id_Resource, EMP_Id, VHC_Id, 0, SCO_Id, 0, 0,
            USR_Id, sendPushMessage, SHI_LogPickupTime);
    }

    /// <summary>
    /// Sets the status of the given shipment to Delivery
    /// </summary>
    [MethodAccess(AOB_AccessObject.SCHEDULING, ACL_AccessLevel.Read)]
    [MethodAccess(AOB_AccessObject.KORTTUR, ACL_AccessLevel.Read)]
    public DataContainer SetStatusToDelivery(int OFF_Id, int SHI_Id, int USR_Id,
        bool? sendPushMessage, DateTime? SHI_LogDeliveryTime)
    {
        // Fills OFF_Id_Resource, EMP_Id, VHC_Id and SCO_Id with 0 and continues to
        // SetStatusToDeliveryWithResource.
        return SetStatusToDeliveryWithResource(OFF_Id, SHI_Id, 0, 0, 0, 0, USR_Id, sendPushMessage,
            SHI_LogDeliveryTime);
    }

    /// <summary>
    /// Sets the status of the given shipment to Delivery and assigns the resource
    /// </summary>
    [MethodAccess(AOB_AccessObject.SCHEDULING, ACL_AccessLevel.Read)]
    [MethodAccess(AOB_AccessObject.KORTTUR, ACL_AccessLevel.Read)]
    public DataContainer SetStatusToDeliveryWithResource(int OFF_Id, int SHI_Id, int OFF_Id_Resource,
        int EMP_Id, int VHC_Id, int SCO_Id, int USR_Id, bool? sendPushMessage,
        DateTime? SHI_LogDeliveryTime)
    {
        // As in the pickup path, WSE_Id, ROU_OFF_Id and ROU_Id are fixed to 0 before
        // UpdateToDeliveryStatus is called.
        return UpdateToDeliveryStatus(OFF_Id, SHI_Id, OFF_Id_Resource, EMP_Id, VHC_Id, 0, SCO_Id, 0, 0,
            USR_Id, sendPushMessage, SHI_LogDeliveryTime);
    }

    /// <summary>
    /// Updates the given dispatch window delivery
    /// </summary>
    [MethodAccess(AOB_AccessObject.SCHEDULING, ACL_AccessLevel.Modify)]
    [MethodAccess(AOB_AccessObject.KORTTUR, ACL_AccessLevel.Modify)]
    [MethodAccess(AOB_AccessObject.SCHEDULING, ACL_AccessLevel.Read)]
    public DataContainer UpdateDispatchWindowDelivery(int OFF_Id, int DEL_Id, bool reactivate)
    {
        // The boolean goes under the lowercase key "reactivate", which has to match the procedure
        // exactly. This is also the per-item call used by UpdateDispatchWindowDeliveries.
        return DispatchV2.ParseDataContainer(_databaseAccess.ExecuteDataSet(
            "k2_ods_save_state_window_delivery", 
            "OFF_Id", OFF_Id, 
            "DEL_Id", DEL_Id, 
            "reactivate", reactivate));
    }

    /// <summary>
    /// Updates the given dispatch window deliveries
    /// </summary>
    [MethodAccess(AOB_AccessObject.SCHEDULING, ACL_AccessLevel.Modify)]
    [MethodAccess(AOB_AccessObject.KORTTUR, ACL_AccessLevel.Modify)]
    public DataContainer UpdateDispatchWindowDeliveries(List<UpdateDispatchWindowDeliveriesParameters> parameters)
    {
        // Collects one DataContainer per input entry. A null list throws at the foreach, and an
        // empty list hands an empty collection to MergeDataContainers.
        var result = new List<DataContainer>();

        // Entries are processed one at a time, each in its own procedure call. If one call throws,
        // the exception propagates, and the calls already made are not undone by this method.
        foreach (var parameter in parameters)
        {
            result.Add(UpdateDispatchWindowDelivery(parameter.OFF_Id, parameter.DEL_Id, parameter.Reactivate));
        }
        // The per-delivery results are combined into a single container for the caller.
        return DataContainer.MergeDataContainers(result);
    }

    /// <summary>
    /// Sets driver message status.
    /// </summary>
    [MethodAccess(AOB_AccessObject.SCHEDULING, ACL_AccessLevel.Read)]
    [MethodAccess(AOB_AccessObject.KORTTUR, ACL_AccessLevel.Read)]
    public DataContainer SetDriverMessageStatus(int OFF_Id, int SHI_Id,
        DMS_DriverMessageStatus DMS_Id, int USR_Id)
    {
        // The DMS_DriverMessageStatus value is converted with Convert.ToInt32, so the procedure
        // receives the enum's underlying number rather than the enum itself.
        return DispatchV2.ParseDataContainer(_databaseAccess.ExecuteDataSet(
        "k2_sw_shi_set_driver_message_status",
            "OFF_Id", OFF_Id,
            "SHI_Id", SHI_Id,
            "DMS_Id", Convert.ToInt32(DMS_Id),
            "USR_Id", USR_Id));
    }
        
    /// <summary>
    /// Sets revoke confirmed on the shipment.
    /// </summary>
    [MethodAccess(AOB_AccessObject.SCHEDULING, ACL_AccessLevel.Read)]
    [MethodAccess(AOB_AccessObject.KORTTUR, ACL_AccessLevel.Read)]
    public DataContainer SetRevokeConfirmed(int OFF_Id, int SHI_Id, int EMP_Id,
        int VHC_Id)
    {
        // EMP_Id and VHC_Id are sent as they are here, so a 0 arrives as 0 and not through
        // NullIfZeroOrEmpty.
        return DispatchV2.ParseDataContainer(_databaseAccess.ExecuteDataSet(
            "k2_sw_shi_set_revoke_confirmed",
            "OFF_Id", OFF_Id,
            "SHI_Id", SHI_Id,
            "EMP_Id", EMP_Id,
            "VHC_Id", VHC_Id));
    }

    /// <summary>
    /// Gets timed out shipments
    /// </summary>
    [MethodAccess(AOB_AccessObject.None, ACL_AccessLevel.Read)]
    public DataSet GetTimedOut(int OFF_Id, int TimeoutMin, bool affectOnlyLoggedOnResources)
    {
        // Returns the raw DataSet and does not parse it into a DataContainer. It runs with
        // ReadOnly settings and checks access against AOB_AccessObject.None.
        return _databaseAccess.ExecuteDataSet(
            new ExecuteSettings(){ReadOnly = true},
            "k2_sw_shi_get_timed_out",
            "OFF_Id", OFF_Id,
            "TimeoutMin", TimeoutMin,
            "AffectOnlyLoggedOnResources", affectOnlyLoggedOnResources);
    }

    /// <summary>
    /// Checks if shipment is assigned to given resource.
    /// </summary>
    [MethodAccess(AOB_AccessObject.SCHEDULING, ACL_AccessLevel.Read)]
    [MethodAccess(AOB_AccessObject.KORTTUR, ACL_AccessLevel.Read)]
    public bool CheckAssignedToResource(int OFF_Id, int SHI_Id, int OFF_Id_Resource,
        int EMP_Id, int VHC_Id, int WSE_Id, int SCO_Id)
    {
        // Uses ExecuteScalar instead of a DataSet and turns the single returned value into a bool
        // with Util.CheckForNullBool. All seven ids are passed unwrapped.
        return Util.CheckForNullBool(_databaseAccess.ExecuteScalar(
            "k2_sw_shi_check_assigned_to_resource",
            "OFF_Id", OFF_Id,
            "SHI_Id", SHI_Id,
            "OFF_Id_Resource", OFF_Id_Resource,
            "EMP_Id", EMP_Id,
            "VHC_Id", VHC_Id,
            "WSE_Id", WSE_Id,
            "SCO_Id", SCO_Id));
    }

    /// <summary>
    /// Updates sorting and estimated times on address indicies.
    /// </summary>
    [MethodAccess(AOB_AccessObject.SCHEDULING, ACL_AccessLevel.Modify)]
    [MethodAccess(AOB_AccessObject.KORTTUR, ACL_AccessLevel.Modify)]
    public DataContainer UpdateAddressIndicies(List<AddressIndiciesParameters> parameters)
    {
        // The list is first turned into a table by GetAddressIndiciesParametersTable, which
        // converts the pickup, delivery and log times to UTC, and the result is then passed as one
        // table-typed parameter.
        return DispatchV2.ParseDataContainer(
            _databaseAccess.ExecuteDataSet(
            "k2_sw_shi_update_sorting_and_estimated_times",
            "Parameters=tabletype:AddressIndiciesParameters",
            GetAddressIndiciesParametersTable(parameters)));
    }

    /// <summary>
    /// Sets a container to a shipment
    /// </summary>
    [MethodAccess(AOB_AccessObject.SCHEDULING, ACL_AccessLevel.Read)]
    [MethodAccess(AOB_AccessObject.KORTTUR, ACL_AccessLevel.Read)]
    public DataContainer SetContainer(int OFF_Id, int SHI_Id, int CON_Id)
    {
        // Links a container to a shipment by passing the three ids without wrapping.
        // ClearContainer is the counterpart.
        return DispatchV2.ParseDataContainer(_databaseAccess.ExecuteDataSet("k2_sw_shi_set_container",
            "OFF_Id", OFF_Id,
            "SHI_Id", SHI_Id,
            "CON_Id", CON_Id));
    }

    /// <summary>
    /// Clears a container from a shipment 
    /// </summary>
    [MethodAccess(AOB_AccessObject.SCHEDULING, ACL_AccessLevel.Read)]
    [MethodAccess(AOB_AccessObject.KORTTUR, ACL_AccessLevel.Read)]
    public DataContainer ClearContainer(int OFF_Id, int SHI_Id)
    {
        // Needs only the office and shipment ids, because no container id is given when clearing.
        return DispatchV2.ParseDataContainer(_databaseAccess.ExecuteDataSet(
            "k2_sw_shi_clear_container", 
            "OFF_Id", OFF_Id, 
            "SHI_Id", SHI_Id));
    }

    /// <summary>
    /// Save message
    /// </summary>
    [MethodAccess(AOB_AccessObject.SCHEDULING, ACL_AccessLevel.Modify)]
    [MethodAccess(AOB_AccessObject.KORTTUR, ACL_AccessLevel.Modify)]
    public DataContainer SaveMessage(int OFF_Id, int DEL_Id, string DEL_Text, int type)
    {
        // The free-text DEL_Text and the integer type are forwarded under the keys "DEL_Text" and
        // "Type".
        return DispatchV2.ParseDataContainer(_databaseAccess.ExecuteDataSet(
            "k2_sw_shi_save_message",
            "OFF_Id", OFF_Id,
            "DEL_Id", DEL_Id,
            "DEL_Text", DEL_Text,
            "Type", type));
    }

    /// <summary>
    /// Get pickup status
    /// </summary>
    [MethodAccess(AOB_AccessObject.SCHEDULING, ACL_AccessLevel.Read)]
    [MethodAccess(AOB_AccessObject.KORTTUR, ACL_AccessLevel.Read)]
    public int GetPickupStatusForShipment(int OFF_Id, int SHI_Id)
    {
        // Reads a single scalar and converts it with Util.CheckForNullInteger, so the caller
        // receives a plain int.
        return
            Util.CheckForNullInteger(
                _databaseAccess.ExecuteScalar("k2_sw_shi_get_pickup_status",
                    "OFF_Id", OFF_Id,
                    "SHI_Id", SHI_Id));
    }

    /// <summary>
    /// Get assign status
    /// </summary>
    [MethodAccess(AOB_AccessObject.SCHEDULING, ACL_AccessLevel.Read)]
    [MethodAccess(AOB_AccessObject.KORTTUR, ACL_AccessLevel.Read)]
    public int GetAssignStatusForShipment(int OFF_Id, int SHI_Id)
    {
        // Follows the same scalar pattern as GetPickupStatusForShipment, but calls the
        // assign-status procedure.
        return
            Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_sw_shi_get_assign_status",
                "OFF_Id", OFF_Id,
                "SHI_Id", SHI_Id));
    }

    /// <summary>
    /// Update problem
    /// </summary>
    [MethodAccess(AOB_AccessObject.SCHEDULING, ACL_AccessLevel.Modify)]
    [MethodAccess(AOB_AccessObject.KORTTUR, ACL_AccessLevel.Modify)]
    public DataContainer UpdateProblem(int OFF_Id, int SHI_Id, bool SHI_Problem)
    {
        // Sends the SHI_Problem flag as it is, for both true and false.
        return DispatchV2.ParseDataContainer(_databaseAccess.ExecuteDataSet(
            "k2_sw_shi_update_problem",
            "OFF_Id", OFF_Id,
            "SHI_Id", SHI_Id,
            "SHI_Problem", SHI_Problem));
    }

    /// <summary>
    /// Set late pickup delivery flags.
    /// </summary>
    [MethodAccess(AOB_AccessObject.SCHEDULING, ACL_AccessLevel.Read)]
    [MethodAccess(AOB_AccessObject.KORTTUR, ACL_AccessLevel.Read)]
    public DataContainer SetLatePickupDeliveryFlags(int OFF_Id, int SHI_Id,
        bool SHI_LatePickupCleared, bool SHI_LateDeliveryCleared)
    {
        // Sets both late-cleared flags in a single call. SetLatePickupFlag and SetLateDeliveryFlag
        // below each send only one of them, each to its own procedure.
        return DispatchV2.ParseDataContainer(_databaseAccess.ExecuteDataSet(
            "k2_sw_shi_set_late_pickup_delivery_flags",
            "OFF_Id", OFF_Id,
            "SHI_Id", SHI_Id,
            "SHI_LatePickupCleared", SHI_LatePickupCleared,
            "SHI_LateDeliveryCleared", SHI_LateDeliveryCleared));
    }

    /// <summary>
    /// Set late pickup flag.
    /// </summary>
    [MethodAccess(AOB_AccessObject.SCHEDULING, ACL_AccessLevel.Read)]
    [MethodAccess(AOB_AccessObject.KORTTUR, ACL_AccessLevel.Read)]
    public DataContainer SetLatePickupFlag(int OFF_Id, int SHI_Id,
        bool SHI_LatePickupCleared)
    {
        // Carries only the pickup flag.
        return DispatchV2.ParseDataContainer(_databaseAccess.ExecuteDataSet(
            "k2_sw_shi_set_late_pickup_flag",
            "OFF_Id", OFF_Id,
            "SHI_Id", SHI_Id,
            "SHI_LatePickupCleared", SHI_LatePickupCleared));
    }

    /// <summary>
    /// Set late delivery flag.
    /// </summary>
    [MethodAccess(AOB_AccessObject.SCHEDULING, ACL_AccessLevel.Read)]
    [MethodAccess(AOB_AccessObject.KORTTUR, ACL_AccessLevel.Read)]
    public DataContainer SetLateDeliveryFlag(int OFF_Id, int SHI_Id,
        bool SHI_LateDeliveryCleared)
    {
        // Carries only the delivery flag.
        return DispatchV2.ParseDataContainer(_databaseAccess.ExecuteDataSet(
            "k2_sw_shi_set_late_delivery_flag",
            "OFF_Id", OFF_Id,
            "SHI_Id", SHI_Id,
            "SHI_LateDeliveryCleared", SHI_LateDeliveryCleared));
    }

    /// <summary>
    /// Registers scan on freight bill
    /// </summary>
    [MethodAccess(AOB_AccessObject.SCHEDULING, ACL_AccessLevel.Read)]
    [MethodAccess(AOB_AccessObject.KORTTUR, ACL_AccessLevel.Read)]
    public DataContainer RegisterFreightBillScan(int OFF_Id, int DEL_Id, int HUB_Id, int USR_Id,
        int OFF_Id_Resource, int EMP_Id, int VHC_Id, int SCO_Id, bool FBS_Pod, bool undo,
        PSY_PackageScanType PSY_Id, DateTime? scanTime, decimal? FBS_Latitude, decimal? FBS_Longitude,
        string FBS_Comment, string FBS_Routes, int? FBS_BatchId)
    {
        // HUB_Id, EMP_Id, VHC_Id, SCO_Id and the nullable latitude and longitude go through
        // NullIfZeroOrEmpty. A null FBS_Comment is replaced with string.Empty, while FBS_Routes
        // and FBS_BatchId are forwarded even when null. Unlike DMS_Id in SetDriverMessageStatus,
        // PSY_Id is passed as the enum value without an explicit int conversion.
        return DispatchV2.ParseDataContainer(_databaseAccess.ExecuteDataSet(
            "k2_sw_ter_register_freight_bill_scan",
            "OFF_Id", OFF_Id,
            "DEL_Id", DEL_Id,
            "HUB_Id", _databaseAccess.NullIfZeroOrEmpty(HUB_Id),
            "USR_Id", USR_Id,
            "OFF_Id_Resource", OFF_Id_Resource,
            "EMP_Id", _databaseAccess.NullIfZeroOrEmpty(EMP_Id),
            "VHC_Id", _databaseAccess.NullIfZeroOrEmpty(VHC_Id),
            "SCO_Id", _databaseAccess.NullIfZeroOrEmpty(SCO_Id),
            "PSY_Id", PSY_Id,
            "FBS_Pod", FBS_Pod,
            "Undo", undo,
            "ScanTime", scanTime,
            "FBS_Latitude", _databaseAccess.NullIfZeroOrEmpty(FBS_Latitude),
            "FBS_Longitude", _databaseAccess.NullIfZeroOrEmpty(FBS_Longitude),
            "FBS_Comment", FBS_Comment ?? string.Empty,
            "FBS_Routes", FBS_Routes,
            "FBS_BatchId", FBS_BatchId
            ));
    }

    /// <summary>
    /// Registers floor check on freight bill
    /// </summary>
    [MethodAccess(AOB_AccessObject.SCHEDULING, ACL_AccessLevel.Read)]
    [MethodAccess(AOB_AccessObject.KORTTUR, ACL_AccessLevel.Read)]
    public DataContainer RegisterFloorCheckFreightBillScan(int OFF_Id, int DEL_Id, int HUB_Id, int USR_Id,
        int OFF_Id_Resource, int EMP_Id, int VHC_Id, int SCO_Id,
        PSY_PackageScanType PSY_Id, DateTime? scanTime)
    {
        // Sends the same id and wrapping pattern as RegisterFreightBillScan, without the POD,
        // undo, position, comment, route and batch values.
        return DispatchV2.ParseDataContainer(_databaseAccess.ExecuteDataSet(
            "k2_sw_ter_register_floorcheck_freight_bill_scan",
            "OFF_Id", OFF_Id,
            "DEL_Id", DEL_Id,
            "HUB_Id", _databaseAccess.NullIfZeroOrEmpty(HUB_Id),
            "USR_Id", USR_Id,
            "OFF_Id_Resource", OFF_Id_Resource,
            "EMP_Id", _databaseAccess.NullIfZeroOrEmpty(EMP_Id),
            "VHC_Id", _databaseAccess.NullIfZeroOrEmpty(VHC_Id),
            "SCO_Id", _databaseAccess.NullIfZeroOrEmpty(SCO_Id),
            "PSY_Id", PSY_Id,
            "ScanTime", scanTime));
    }

    /// <summary>
    /// Removes shipment from its consignment. Repairs parent shipments and DB structure if needed.
    /// </summary>
    [MethodAccess(AOB_AccessObject.SCHEDULING, ACL_AccessLevel.Read)]
    [MethodAccess(AOB_AccessObject.KORTTUR, ACL_AccessLevel.Read)]
    public DataSet RemoveFromConsignment(int OFF_Id, int SHI_Id, int USR_Id, bool overrideReset)
    {
        // Returns the raw DataSet from the procedure. It is not passed to
        // DispatchV2.ParseDataContainer, unlike RemoveAllFromConsignment just below.
        return _databaseAccess.ExecuteDataSet(
            "k2_sw_shi_remove_from_consignment",
            "OFF_Id", OFF_Id,
            "SHI_Id", SHI_Id,
            "USR_Id", USR_Id,
            "OverrideReset", overrideReset);
    }

    /// <summary>
    /// Removes all shipments from given consignment.
    /// </summary>
    [MethodAccess(AOB_AccessObject.SCHEDULING, ACL_AccessLevel.Read)]
    [MethodAccess(AOB_AccessObject.KORTTUR, ACL_AccessLevel.Read)]
    public DataContainer RemoveAllFromConsignment(int OFF_Id, int DEL_Id_Consignment, int USR_Id)
    {
        // Addresses the consignment by its DEL_Id rather than by a shipment, and its result is
        // parsed into a DataContainer.
        return DispatchV2.ParseDataContainer(_databaseAccess.ExecuteDataSet(
            "k2_sw_shi_remove_all_from_consignment",
            "OFF_Id", OFF_Id,
            "DEL_Id_Consignment", DEL_Id_Consignment,
            "USR_Id", USR_Id));
    }

    /// <summary>
    /// Setting home delivery message sent date/time.
    /// </summary>
    [MethodAccess(AOB_AccessObject.SCHEDULING, ACL_AccessLevel.Read)]
    [MethodAccess(AOB_AccessObject.KORTTUR, ACL_AccessLevel.Read)]
    public DataContainer SetHomeDeliveryMessageSentDateTime(int OFF_Id, int DEL_Id, int USR_Id,
        bool dateSelectionMessageSent, bool infoMessageSent, bool timeWindowMessageSent, bool etaMessageSent)
    {
        // Each of the four booleans is paired with its own key. The keys appear in a different
        // order from the method parameters (ETA before Info), so their pairing must be checked by
        // name and not by position.
        return DispatchV2.ParseDataContainer(_databaseAccess.ExecuteDataSet(
            "k2_sw_set_home_delivery_message_sent",
            "OFF_Id", OFF_Id,
            "DEL_Id", DEL_Id,
            "USR_Id", USR_Id,
            "DateSelectionMessageSent", dateSelectionMessageSent,
            "ETAMessageSent", etaMessageSent,
            "InfoMessageSent", infoMessageSent,
            "TimeWindowMessageSent", timeWindowMessageSent
            ));
    }

    /// <summary>
    /// Setting of allow delivery not home.
    /// </summary>
    [MethodAccess(AOB_AccessObject.SCHEDULING, ACL_AccessLevel.Read)]
    [MethodAccess(AOB_AccessObject.KORTTUR, ACL_AccessLevel.Read)]
    public DataContainer SetAllowDeliveryNotHome(int OFF_Id, int DEL_Id, int USR_Id, bool DEL_AllowDeliveryNotHome)
    {
        // Forwards the single flag DEL_AllowDeliveryNotHome for the given delivery.
        return DispatchV2.ParseDataContainer(_databaseAccess.ExecuteDataSet(
            "k2_sw_del_set_allow_delivery_not_home",
            "OFF_Id", OFF_Id,
            "DEL_Id", DEL_Id,
            "USR_Id", USR_Id,
            "DEL_AllowDeliveryNotHome", DEL_AllowDeliveryNotHome
            ));
    }

    /// <summary>
    /// Updates the consigned shipment based on the consignment (should be done if a consignment is updated somehow)
    /// </summary>
    [MethodAccess(AOB_AccessObject.SCHEDULING, ACL_AccessLevel.Modify)]
    [MethodAccess(AOB_AccessObject.KORTTUR, ACL_AccessLevel.Modify)]
    public DataContainer UpdateConsignedShipmentBasedOnConsignment(int OFF_Id, int SHI_Id, int USR_Id)
    {
        // Per the summary, this is meant to be called after a consignment has changed, to bring
        // the consigned shipment in line with it.
        return DispatchV2.ParseDataContainer(_databaseAccess.ExecuteDataSet(
            "k2_sw_shi_update_consigned_shipment_based_on_consignment",
            "OFF_Id", OFF_Id,
            "SHI_Id", SHI_Id,
            "USR_Id", USR_Id
            ));
    }

    /// <summary>
    /// Updates the department/invoicing status of the given delivery.
    /// </summary>
    [MethodAccess(AOB_AccessObject.SCHEDULING, ACL_AccessLevel.Modify)]
    [MethodAccess(AOB_AccessObject.KORTTUR, ACL_AccessLevel.Modify)]
    public DataContainer UpdateDeliveryInvoiceStatus(int OFF_Id, int DEL_Id, int DIS_Id)
    {
        // DIS_Id is sent as it is, so a 0 reaches the procedure as 0.
        return DispatchV2.ParseDataContainer(_databaseAccess.ExecuteDataSet(
            "k2_sw_del_update_invoice_status",
            "OFF_Id", OFF_Id,
            "DEL_Id", DEL_Id,
            "DIS_Id", DIS_Id
            ));
    }

    /// <summary>
    /// Save lookup values for shipments and resource crediting units
    /// </summary>
    [MethodAccess(AOB_AccessObject.KORTTUR, ACL_AccessLevel.Modify)]
    public DataContainer SaveLookupValues(int OFF_Id, int DEL_Id, List<ResourceCreditingUnitLookupValues> rcus, List<ShipmentLookupValues> shipments)
    {
        // Builds the first of two table-typed parameters for a single procedure call. There is no
        // null check before the loops, so both lists must be non-null, while an empty list gives a
        // zero-row table.
        var rcusTable = new DataTable();
        rcusTable.Columns.Add("RCU_Id", typeof(int));
        rcusTable.Columns.Add("RCU_Income", typeof(decimal));
        rcusTable.Columns.Add("RCU_IndirectIncome", typeof(decimal));
        rcusTable.Columns.Add("RCU_Cost", typeof(decimal));
        rcusTable.Columns.Add("RCU_IndirectCost", typeof(decimal));
        rcusTable.Columns.Add("RCU_CostFuelExtra", typeof(decimal));
        rcusTable.Columns.Add("RCU_CostCurrencyExtra", typeof(decimal));
        rcusTable.Columns.Add("RCU_ResourceValue", typeof(decimal));
        rcusTable.Columns.Add("RCU_ResourceValueFuelExtra", typeof(decimal));
        rcusTable.Columns.Add("RCU_ResourceValueCurrencyExtra", typeof(decimal));
        // The last of the eleven columns. Each Rows.Add call below has to supply its values in
        // exactly this column order.
        rcusTable.Columns.Add("RCU_HasValidPrice", typeof(bool));

        // Adds one row per crediting unit, in list order.
        foreach (var rcu in rcus)
        {
            // Values are positional and copied without conversion, and the decimals keep their
            // full precision in the table.
            rcusTable.Rows.Add(
                rcu.RCU_Id,
                rcu.RCU_Income,
                rcu.RCU_IndirectIncome,
                rcu.RCU_Cost,
                rcu.RCU_IndirectCost,
                rcu.RCU_CostFuelExtra,
                rcu.RCU_CostCurrencyExtra,
                rcu.RCU_ResourceValue,
                rcu.RCU_ResourceValueFuelExtra,
                rcu.RCU_ResourceValueCurrencyExtra,
                rcu.RCU_HasValidPrice);
        }

        // Builds the second table, with nine columns keyed by SHI_Id.
        var shipmentsTable = new DataTable();
        shipmentsTable.Columns.Add("SHI_Id", typeof(int));
        shipmentsTable.Columns.Add("SHI_Income", typeof(decimal));
        shipmentsTable.Columns.Add("SHI_IndirectIncome", typeof(decimal));
        shipmentsTable.Columns.Add("SHI_InternalIndirectIncome", typeof(decimal));
        shipmentsTable.Columns.Add("SHI_Cost", typeof(decimal));
        shipmentsTable.Columns.Add("SHI_IndirectCost", typeof(decimal));
        shipmentsTable.Columns.Add("SHI_InternalIndirectCost", typeof(decimal));
        shipmentsTable.Columns.Add("SHI_ResourceValue", typeof(decimal));
        shipmentsTable.Columns.Add("SHI_InternalIndirectResourceValue", typeof(decimal));

        // Adds one row per shipment, in list order. A null list throws here, after the first table
        // has already been built.
        foreach (var shipment in shipments)
        {
            // The nine values must follow the column order above, starting with SHI_Id.
            shipmentsTable.Rows.Add(
                shipment.SHI_Id,
                shipment.SHI_Income,
                shipment.SHI_IndirectIncome,
                shipment.SHI_InternalIndirectIncome,
                shipment.SHI_Cost,
                shipment.SHI_IndirectCost,
                shipment.SHI_InternalIndirectCost,
                shipment.SHI_ResourceValue,
                shipment.SHI_InternalIndirectResourceValue);
        }

        // Both tables and the two ids go to the procedure in one call, each table under its own
        // "=tabletype:" key naming the table type it must fit.
        return DispatchV2.ParseDataContainer(_databaseAccess.ExecuteDataSet(
            "k2_sw2_save_lookup_values",
            "OFF_Id", OFF_Id,
            "DEL_Id", DEL_Id,
            "ResourceCreditingUnits=tabletype:ResourceCreditingUnitLookupValues", rcusTable,
            "Shipments=tabletype:ShipmentLookupValues", shipmentsTable));
    }

    /// <summary>
    /// Calculates cost by working session for a given shipment
    /// </summary>
    [MethodAccess(AOB_AccessObject.SCHEDULING, ACL_AccessLevel.Modify)]
    [MethodAccess(AOB_AccessObject.KORTTUR, ACL_AccessLevel.Modify)]
    public DataContainer CalculateCostByWorkingSession(int OFF_Id, int SHI_Id)
    {
        // Passes only the office and shipment ids; the cost calculation itself is done inside the
        // procedure.
        return DispatchV2.ParseDataContainer(_databaseAccess.ExecuteDataSet(
            "k2_sw_pri_calculate_cost_wse",
            "OFF_Id", OFF_Id,
            "SHI_Id", SHI_Id
            ));
    }
}
