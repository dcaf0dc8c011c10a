/*
 * Backs the web order form with lookups: a frequent address, search columns for an IOS_Id,
 * vehicles and employees, address search, settings for a CRE_Id, and web templates. Each lookup is
 * one stored procedure call that returns its DataSet. GetCollectionPickupForOrder is the one
 * method that works on model objects. It flattens a delivery and its start address into procedure
 * parameters and turns the result back into a delivery through
 * OrderDataStructure.LoadFirstDelivery.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Server.Interfaces.Web.Customer;
using Cyritia.Main.Server.Orders;
using System.Data;

namespace Cyritia.Main.Server.Web.Customer;

public class Order(IDatabaseAccess databaseAccess) : IOrder, IDatabaseAccesssProperty
{
    private readonly IDatabaseAccess _databaseAccess = databaseAccess;

    public IDatabaseAccess DatabaseAccess => _databaseAccess;

    [MethodAccess(AOB_AccessObject.WebOrder, ACL_AccessLevel.Customer)]
    public DataSet GetInternetFrequentAddress(int OFF_Id, int IFA_Id)
        => _databaseAccess.ExecuteDataSet("k2_inetc_ord_get_internet_frequent_address",
               "OFF_Id", OFF_Id,
               "IFA_Id", IFA_Id);

    [MethodAccess(AOB_AccessObject.WebOrder, ACL_AccessLevel.Customer)]
    public DataSet GetInternetOrderSearchColumns(int OFF_Id, int IOS_Id)
        => _databaseAccess.ExecuteDataSet("k2_inetc_ord_get_internet_order_search_columns",
               "OFF_Id", OFF_Id,
               "IOS_Id", IOS_Id);

    /// <summary>
    /// SUP_Id is wrapped in NullIfZeroOrEmpty here and in GetEmployees, while OFF_Id is sent as
    /// given.
    /// </summary>
    [MethodAccess(AOB_AccessObject.WebOrder, ACL_AccessLevel.Customer)]
    public DataSet GetVehicles(int OFF_Id, int SUP_Id)
       => _databaseAccess.ExecuteDataSet("k2_inetc_ord_get_vehicles",
               "OFF_Id", OFF_Id,
               "SUP_Id", _databaseAccess.NullIfZeroOrEmpty(SUP_Id));

    [MethodAccess(AOB_AccessObject.WebOrder, ACL_AccessLevel.Customer)]
    public DataSet GetEmployees(int OFF_Id, int SUP_Id)
       => _databaseAccess.ExecuteDataSet("k2_inetc_ord_get_employees",
               "OFF_Id", OFF_Id,
               "SUP_Id", _databaseAccess.NullIfZeroOrEmpty(SUP_Id));

    /// <summary>
    /// ShowTerminalAddresses and keyWord go straight to the procedure alongside OFF_Id and CUS_Id.
    /// </summary>
    [MethodAccess(AOB_AccessObject.WebOrder, ACL_AccessLevel.Customer)]
    public DataSet SearchAddresses(int OFF_Id, int CUS_Id, bool ShowTerminalAddresses, string keyWord)
       => _databaseAccess.ExecuteDataSet("k2_inetc_ord_search_addresses",
               "OFF_Id", OFF_Id,
               "CUS_Id", CUS_Id,
               "ShowTerminalAddresses", ShowTerminalAddresses,
               "keyWord", keyWord);

    [MethodAccess(AOB_AccessObject.WebOrder, ACL_AccessLevel.Customer)]
    public DataSet GetCustomerReferenceSettings(int OFF_Id, int CRE_Id)
       => _databaseAccess.ExecuteDataSet("k2_inetc_ord_get_customer_reference_settings",
               "OFF_Id", OFF_Id,
               "CRE_Id", CRE_Id);

    [MethodAccess(AOB_AccessObject.WebOrder, ACL_AccessLevel.Customer)]
    public DataSet GetWebTemplates(int OFF_Id, int CUS_Id)
       => _databaseAccess.ExecuteDataSet("k2_inetc_ord_get_web_templates",
               "OFF_Id", OFF_Id,
               "CUS_Id", CUS_Id);

    /// <summary>
    /// From del it reads only DEL_CUS_Id, DEL_PST_Id and DEL_OrderDate. From startAddress it reads
    /// only the first address line, company, street, street number, zip code and city. Other fields
    /// set on either object do not affect the lookup. Both objects are dereferenced directly, so
    /// neither may be null.
    /// </summary>
    [MethodAccess(AOB_AccessObject.WebOrder, ACL_AccessLevel.Customer)]
    public Cyritia.Main.Model.Order.Delivery? GetCollectionPickupForOrder(
            int OFF_Id,
            int HUB_Id,
            DateTime? earliestPickup,
            DateTime? latestPickup,
            Cyritia.Main.Model.Order.Delivery del,
            Address startAddress)
    {
        // EarliestPickup and LatestPickup may be null and are forwarded unchanged.
        DataSet ds = _databaseAccess.ExecuteDataSet(
            "k2_inetc_ord_get_collection_pickup_for_order",
            "OFF_Id", OFF_Id,
            "HUB_Id", HUB_Id,
            "EarliestPickup", earliestPickup,
            "LatestPickup", latestPickup,
            "CUS_Id", del.DEL_CUS_Id,
            "ADR_AddrLine1", startAddress.ADR_AddrLine1,
            "ADR_Company", startAddress.ADR_Company,
            "ADR_Street", startAddress.ADR_Street,
            "ADR_StreetNo", startAddress.ADR_StreetNo,
            "ADR_ZipCode", startAddress.ADR_ZipCode,
            "ADR_City", startAddress.ADR_City,
            "PST_Id", del.DEL_PST_Id,
            "DEL_OrderDate", del.DEL_OrderDate);

        // The result is built by LoadFirstDelivery from the returned DataSet and may be null.
        return OrderDataStructure.LoadFirstDelivery(ds);
    }
}
