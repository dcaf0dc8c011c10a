/*
 * Exposes terminal scanning lookups as thin wrappers over an injected IDatabaseAccess. Each public
 * method forwards its arguments to ExecuteDataSet as alternating name/value pairs under a fixed
 * command name, and returns the resulting DataSet unchanged. No state is kept between calls beyond
 * the database access object given at construction, so the methods can be called in any order.
 * Each method also declares one or more MethodAccess attributes, each pairing an access object
 * with the Update level.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Dispatching;
using System.Data;

namespace Cyritia.Main.Server.Dispatching;

public class Terminal : ITerminal, IDatabaseAccesssProperty
{
    /// <summary>
    /// Set once in the constructor and shared by every query. It is also exposed through
    /// DatabaseAccess to satisfy IDatabaseAccesssProperty.
    /// </summary>
    private readonly IDatabaseAccess _databaseAccess;

    public IDatabaseAccess DatabaseAccess => _databaseAccess;

    public Terminal(IDatabaseAccess databaseAccess)
    {
        _databaseAccess = databaseAccess;
    }

    [MethodAccess(AOB_AccessObject.ShipmentSelf, ACL_AccessLevel.Update)]
    public System.Data.DataSet SearchArrivingFreightBill(int OFF_Id, int HUB_Id, string DEL_FreightBill, int OFF_Id_Resource, int EMP_Id, int VHC_Id)
    {
        return _databaseAccess.ExecuteDataSet("k2_sw_ter_search_arriving_freight_bill", "OFF_Id", OFF_Id, "HUB_Id", HUB_Id, "DEL_FreightBill", DEL_FreightBill, "OFF_Id_Resource", OFF_Id_Resource, "EMP_Id", EMP_Id, "VHC_Id", VHC_Id);
    }

    [MethodAccess(AOB_AccessObject.ShipmentSelf, ACL_AccessLevel.Update)]
    public System.Data.DataSet SearchDepartingFreightBill(int OFF_Id, int HUB_Id, string DEL_FreightBill, int OFF_Id_Resource, int EMP_Id, int VHC_Id, int SCO_Id)
    {
        // The departing search takes the same arguments as the arriving one, plus SCO_Id, which is
        // sent last in the name/value list.
        return _databaseAccess.ExecuteDataSet("k2_sw_ter_search_departing_freight_bill", "OFF_Id", OFF_Id, "HUB_Id", HUB_Id, "DEL_FreightBill", DEL_FreightBill, "OFF_Id_Resource", OFF_Id_Resource, "EMP_Id", EMP_Id, "VHC_Id", VHC_Id, "SCO_Id", SCO_Id);
    }

    [MethodAccess(AOB_AccessObject.ShipmentId, ACL_AccessLevel.Update)]
    [MethodAccess(AOB_AccessObject.DeliveryId, ACL_AccessLevel.Update)]
    [MethodAccess(AOB_AccessObject.ShipmentSelf, ACL_AccessLevel.Update)]
    public System.Data.DataSet SearchArrivingPackageId(int OFF_Id, int HUB_Id, string PAC_PackageId, bool IncludeAlreadyDelivered, int OFF_Id_Resource, int EMP_Id, int VHC_Id)
    {
        // Unlike the freight-bill searches, the package searches use the ExecuteDataSet overload
        // that takes ExecuteSettings, here with NumberOfRetriesOnTimeout set to 3.
        ExecuteSettings exS = new() { NumberOfRetriesOnTimeout = 3 };
        return _databaseAccess.ExecuteDataSet(exS, "k2_sw_ter_search_arriving_package", "OFF_Id", OFF_Id, "HUB_Id", HUB_Id, "PAC_PackageId", PAC_PackageId, "IncludeAlreadyDelivered", IncludeAlreadyDelivered, "OFF_Id_Resource", OFF_Id_Resource, "EMP_Id", EMP_Id, "VHC_Id", VHC_Id);
    }

    [MethodAccess(AOB_AccessObject.ShipmentSelf, ACL_AccessLevel.Update)]
    public System.Data.DataSet SearchDepartingPackageId(int OFF_Id, int HUB_Id, string PAC_PackageId, int OFF_Id_Resource, int EMP_Id, int VHC_Id, int SCO_Id)
    {
        ExecuteSettings exS = new() { NumberOfRetriesOnTimeout = 3 };
        return _databaseAccess.ExecuteDataSet(exS, "k2_sw_ter_search_departing_package", "OFF_Id", OFF_Id, "HUB_Id", HUB_Id, "PAC_PackageId", PAC_PackageId, "OFF_Id_Resource", OFF_Id_Resource, "EMP_Id", EMP_Id, "VHC_Id", VHC_Id, "SCO_Id", SCO_Id);
    }

    [MethodAccess(AOB_AccessObject.ShipmentId, ACL_AccessLevel.Update)]
    [MethodAccess(AOB_AccessObject.DeliveryId, ACL_AccessLevel.Update)]
    [MethodAccess(AOB_AccessObject.ShipmentSelf, ACL_AccessLevel.Update)]
    public System.Data.DataSet GetRemainingHubs(int OFF_Id, int DEL_Id, int HUB_Id)
    {
        // Takes a single DEL_Id rather than a search string. It carries the same three
        // MethodAccess entries as SearchArrivingPackageId.
        return _databaseAccess.ExecuteDataSet("k2_sw_ter_get_remaining_hubs", "OFF_Id", OFF_Id, "DEL_Id", DEL_Id, "HUB_Id", HUB_Id);
    }

    [MethodAccess(AOB_AccessObject.ShipmentSelf, ACL_AccessLevel.Update)]
    public System.Data.DataSet GetShipmentsToAssignUsingIdExtensions(int OFF_Id, string keyWord, bool shipmentId, bool deliveryId, bool freightBill, bool packageId, int filter)
    {
        // The deliveryId flag is sent under the parameter name orderId, while the other arguments
        // keep their own names. Renaming either side means updating this pair string to match.
        return _databaseAccess.ExecuteDataSet("k2_mdc_get_shipments_eligible_for_self_assignment_using_id_extensions", "OFF_Id", OFF_Id, "keyWord", keyWord, "shipmentId", shipmentId, "orderId", deliveryId, "freightBill", freightBill, "packageId", packageId, "filter", filter);
    }
}
