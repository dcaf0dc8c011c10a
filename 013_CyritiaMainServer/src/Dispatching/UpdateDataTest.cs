/*
 * Fetches single records and computed results for dispatch updates. Each method runs a named
 * database command through an injected IDatabaseAccess and converts the returned DataSet into a
 * DataContainer with ParseDataContainer, imported statically from DispatchV2. Scalar arguments go
 * as name/value pairs. The two list-based methods first turn their lists into tables with a
 * Shipments helper built on the same database access, then pass each as a single table-typed
 * parameter. Every method is marked with the Unknown access object at Update level.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Dispatch;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Dispatching;
using Cyritia.Main.Utility;
using System.Collections.Generic;
using static Cyritia.Main.Server.Dispatching.DispatchV2;

namespace Cyritia.Main.Server.Dispatching;

public class UpdateDataTest : IUpdateDataTest, IDatabaseAccesssProperty
{
    /// <summary>
    /// Injected once and reused by each query and by the Shipments helpers.
    /// </summary>
    private readonly IDatabaseAccess _databaseAccess;

    public IDatabaseAccess DatabaseAccess => _databaseAccess;

    public UpdateDataTest(IDatabaseAccess databaseAccess)
    {
        _databaseAccess = databaseAccess;
    }

    [MethodAccess(AOB_AccessObject.Unknown, ACL_AccessLevel.Update)]
    public DataContainer GetDeliveryData(int OFF_Id, int DEL_Id)
    {
        return ParseDataContainer(_databaseAccess.ExecuteDataSet("k2_sw2_del_get_single", "OFF_Id", OFF_Id, "DEL_Id", DEL_Id));
    }

    [MethodAccess(AOB_AccessObject.Unknown, ACL_AccessLevel.Update)]
    public DataContainer GetDeliveryScanData(int OFF_Id, int PSC_Id, int FBS_Id)
    {
        return ParseDataContainer(_databaseAccess.ExecuteDataSet("k2_sw2_scan_get_single", "OFF_Id", OFF_Id, "PSC_Id", PSC_Id, "FBS_Id", FBS_Id));
    }

    [MethodAccess(AOB_AccessObject.Unknown, ACL_AccessLevel.Update)]
    public DataContainer GetShipmentUpdateData(int OFF_Id, int SHI_Id)
    {
        return ParseDataContainer(_databaseAccess.ExecuteDataSet("k2_sw2_shi_get_shipment_update", "OFF_Id", OFF_Id, "SHI_Id", SHI_Id));
    }

    [MethodAccess(AOB_AccessObject.Unknown, ACL_AccessLevel.Update)]
    public DataContainer GetShipmentResourceSuggestionData(List<ResourceSuggestionParameters> parameters)
    {
        Shipments dbShipments = new(_databaseAccess);
        // The parameter name string holds both the name Parameters and, after tabletype:, the
        // table type ResourceSuggestionParameters. The table itself comes from
        // GetResourceSuggestionParametersTable.
        return ParseDataContainer(_databaseAccess.ExecuteDataSet("k2_sw2_shi_get_resource_suggestion", "Parameters=tabletype:ResourceSuggestionParameters", dbShipments.GetResourceSuggestionParametersTable(parameters)));
    }

    [MethodAccess(AOB_AccessObject.Unknown, ACL_AccessLevel.Update)]
    public DataContainer GetShipmentSortingAndEstimatedTimesData(List<AddressIndiciesParameters> parameters)
    {
        Shipments dbShipments = new(_databaseAccess);
        // Same pattern as the resource suggestion query, using the AddressIndiciesParameters type
        // and its matching table builder.
        return ParseDataContainer(_databaseAccess.ExecuteDataSet("k2_sw2_shi_get_sorting_and_estimated_times", "Parameters=tabletype:AddressIndiciesParameters", dbShipments.GetAddressIndiciesParametersTable(parameters)));
    }

    [MethodAccess(AOB_AccessObject.Unknown, ACL_AccessLevel.Update)]
    public DataContainer GetShipmentCost(int OFF_Id, int SHI_Id, int DEL_Id_Consignment)
    {
        return ParseDataContainer(_databaseAccess.ExecuteDataSet("k2_sw2_shi_get_shipment_cost", "OFF_Id", OFF_Id, "SHI_Id", SHI_Id, "DEL_Id_Consignment", DEL_Id_Consignment));
    }
}
