/*
 * Answers order-service lookups against the database: zip code or city for an ACO_Id, a hub id by
 * code, transport pollers for an EDT_Id, a customer credential check, a freight bill report value,
 * import data for a logon, and an order id. Each method makes one database call and returns a
 * DataSet, an int taken from a scalar, or a bool derived from that int.
 */
using System.Data;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.OrderService;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.OrderService;

public class OrderService : IOrderService, IDatabaseAccesssProperty
{
    private readonly IDatabaseAccess _databaseAccess;

    public IDatabaseAccess DatabaseAccess => _databaseAccess;

    public OrderService(IDatabaseAccess databaseAccess)
    {
        _databaseAccess = databaseAccess;
    }

    [MethodAccess(AOB_AccessObject.System_401, ACL_AccessLevel.ReadOnly)]
    public DataSet GetZipCode(int OFF_Id, int ACO_Id, string City) =>
        _databaseAccess.ExecuteDataSet("k2_ordserv_get_zipcode",
            "ACO_Id", ACO_Id, "City", City);

    /// <summary>
    /// This is the reverse of GetZipCode and sends the same ACO_Id key.
    /// </summary>
    [MethodAccess(AOB_AccessObject.System_401, ACL_AccessLevel.ReadOnly)]
    public DataSet GetCity(int OFF_Id, int ACO_Id, string ZipCode) =>
        _databaseAccess.ExecuteDataSet("k2_ordserv_get_city",
            "ACO_Id", ACO_Id, "ZipCode", ZipCode);

    [MethodAccess(AOB_AccessObject.System_401, ACL_AccessLevel.ReadOnly)]
    public int GetHubByCode(int OFF_Id, string HUB_Code) =>
        Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_ordserv_get_hub_id_by_code",
            "OFF_Id", OFF_Id, "HUB_Code", HUB_Code));

    /// <summary>
    /// This is the only call in this class that passes ExecuteSettings, and it marks the execution
    /// ReadOnly.
    /// </summary>
    [MethodAccess(AOB_AccessObject.System_401, ACL_AccessLevel.ReadOnly)]
    public DataSet GetTransportPoller(int OFF_Id, int EDT_Id) =>
        _databaseAccess.ExecuteDataSet(new ExecuteSettings { ReadOnly = true },
            "k2_edt_get_pollers", "OFF_Id", OFF_Id, "EDT_Id", EDT_Id);

    /// <summary>
    /// The scalar is converted to an int, and only a positive value counts as success. For example,
    /// 3 gives true, while 0 or -1 gives false.
    /// </summary>
    [MethodAccess(AOB_AccessObject.System_401, ACL_AccessLevel.ReadOnly)]
    public bool CheckCustomerLogin(int OFF_Id, int CUS_Id, int EDT_Id, string Username, string Password) =>
        Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_ordserv_check_customer_login",
            "OFF_Id", OFF_Id, "CUS_Id", CUS_Id, "EDT_Id", EDT_Id,
            "Username", Username, "Password", Password)) > 0;

    /// <summary>
    /// Uses the same credential arguments as CheckCustomerLogin but returns the routine's int value
    /// rather than a bool.
    /// </summary>
    [MethodAccess(AOB_AccessObject.System_401, ACL_AccessLevel.ReadOnly)]
    public int GetFreightBillReport(int OFF_Id, int CUS_Id, int EDT_Id, string Username, string Password) =>
        Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_ordserv_get_freightbill_report",
            "OFF_Id", OFF_Id, "CUS_Id", CUS_Id, "EDT_Id", EDT_Id,
            "Username", Username, "Password", Password));

    [MethodAccess(AOB_AccessObject.System_401, ACL_AccessLevel.ReadOnly)]
    public DataSet GetImportDataFromLogon(int OFF_Id, string Username, string Password, int EDT_Id) =>
        _databaseAccess.ExecuteDataSet("k2_ordserv_get_import_data_from_logon",
            "Username", Username, "Password", Password, "EDT_Id", EDT_Id);

    /// <summary>
    /// DEL_Id is wrapped by NullIfZeroOrEmpty, while DEL_ExternalId and DEL_FreightBill are passed
    /// unchanged, so only the numeric id gets that conversion.
    /// </summary>
    [MethodAccess(AOB_AccessObject.System_401, ACL_AccessLevel.ReadOnly)]
    public int GetOrderId(int OFF_Id, int DEL_Id, string DEL_ExternalId, string DEL_FreightBill) =>
        Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_ordserv_get_order_id",
            "OFF_Id", OFF_Id, "DEL_Id", _databaseAccess.NullIfZeroOrEmpty(DEL_Id),
            "DEL_ExternalId", DEL_ExternalId, "DEL_FreightBill", DEL_FreightBill));
}
