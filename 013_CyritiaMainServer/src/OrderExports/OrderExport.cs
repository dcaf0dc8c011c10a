/*
 * Reads and writes order export data for one OFF_Id through database routines. GetAll turns the
 * raw result into Delivery models with OrderDataStructure.LoadDeliveries. The other reads return
 * raw DataSets for export settings, corrections, region codes and customer currency. The write
 * methods store an exported row, stamp deliveries and corrections with an export date, save an
 * external export id and log warnings where an expected and an exported value differ. Every method
 * passes OFF_Id, and all database work goes through the single injected IDatabaseAccess.
 */
using NodaTime;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.OrderExports;
using Cyritia.Main.Server.Orders;
using Cyritia.Main.Utility;
using System.Data;

namespace Cyritia.Main.Server.OrderExports;

public class OrderExport : IOrderExport, IDatabaseAccesssProperty
{
    /// <summary>
    /// Readonly and set once in the constructor. The DatabaseAccess property exposes this same
    /// instance.
    /// </summary>
    private readonly IDatabaseAccess _databaseAccess;

    public IDatabaseAccess DatabaseAccess => _databaseAccess;

    public OrderExport(IDatabaseAccess databaseAccess)
    {
        _databaseAccess = databaseAccess;
    }

    [MethodAccess(AOB_AccessObject.System_401, ACL_AccessLevel.ReadOnly)]
    public List<Delivery> GetAll(int OFF_Id)
    {
        // Only OFF_Id limits the query. Any other filtering happens inside k2_oex_get_all.
        DataSet ds = _databaseAccess.ExecuteDataSet("k2_oex_get_all", "OFF_Id", OFF_Id);

        // OrderDataStructure does the work of shaping the rows. This method adds nothing beyond
        // choosing the routine.
        return OrderDataStructure.LoadDeliveries(ds);
    }

    [MethodAccess(AOB_AccessObject.System_401, ACL_AccessLevel.ReadOnly)]
    public DataSet GetExportSettings(int OFF_Id) =>
        _databaseAccess.ExecuteDataSet("k2_oes_get_order_export_settings", "OFF_Id", OFF_Id);

    [MethodAccess(AOB_AccessObject.System_401, ACL_AccessLevel.ReadOnly)]
    public DataSet GetCorrectionsForExport(int OFF_Id) =>
        _databaseAccess.ExecuteDataSet("k2_oex_get_corrections_for_export", "OFF_Id", OFF_Id);

    /// <summary>
    /// Each argument is sent under a key that matches its own name, so a new column needs both a
    /// parameter and a matching name/value pair below. OEX_OrderDate is a NodaTime LocalDate, while
    /// the POD and departure times are nullable DateTime values. A null DateTime? is boxed to a
    /// null reference before it reaches the database layer.
    /// </summary>
    [MethodAccess(AOB_AccessObject.System_401, ACL_AccessLevel.ReadOnly)]
    public int Save(int OFF_Id, int OEX_Id, int OEX_DEL_Id, int OEX_SHI_Id,
        int OEX_STY_Id, int OEX_DCO_Id, LocalDate OEX_OrderDate, string OEX_CustomerCode,
        string OEX_CustomerProject, string OEX_ProjectNumber, string OEX_AddrLine1From, string OEX_CityFrom,
        string OEX_AddrLine1To, string OEX_CityTo, string OEX_ExternalMessage, string OEX_CustomerReference,
        string OEX_FreightBill, string OEX_HAWB, string OEX_SenderReference, string OEX_ReceiverReference,
        string OEX_ServiceType, int OEX_Packages, decimal OEX_Volume, decimal OEX_Weight,
        decimal OEX_PricingWeight, decimal OEX_UnitPrice, decimal OEX_FuelExtra, decimal OEX_Price,
        string OEX_PriceItemCode, string OEX_UnitName, string OEX_CurrencyCode, string OEX_HubFromTo, string OEX_Regions,
        string OEX_RegionPrices, string OEX_RegionFuelExtra, DateTime? OEX_POD_DateTime,
        string OEX_POD_Name, string OEX_POD_POT_Name, DateTime? OEX_DepartureTime)
    {
        // The pairs must stay in strict key, value order. If one value is dropped, every later key
        // shifts onto the wrong value.
        return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_oex_save",
            "OFF_Id", OFF_Id, "OEX_Id", OEX_Id, "OEX_DEL_Id", OEX_DEL_Id, "OEX_SHI_Id", OEX_SHI_Id,
            "OEX_STY_Id", OEX_STY_Id, "OEX_DCO_Id", OEX_DCO_Id, "OEX_OrderDate", OEX_OrderDate,
            "OEX_CustomerCode", OEX_CustomerCode, "OEX_CustomerProject", OEX_CustomerProject,
            "OEX_ProjectNumber", OEX_ProjectNumber, "OEX_AddrLine1From", OEX_AddrLine1From, "OEX_CityFrom", OEX_CityFrom,
            "OEX_AddrLine1To", OEX_AddrLine1To, "OEX_CityTo", OEX_CityTo, "OEX_ExternalMessage", OEX_ExternalMessage,
            "OEX_CustomerReference", OEX_CustomerReference, "OEX_FreightBill", OEX_FreightBill,
            "OEX_HAWB", OEX_HAWB, "OEX_SenderReference", OEX_SenderReference, "OEX_ReceiverReference",
            OEX_ReceiverReference, "OEX_ServiceType", OEX_ServiceType, "OEX_Packages", OEX_Packages,
            "OEX_Volume", OEX_Volume, "OEX_Weight", OEX_Weight, "OEX_PricingWeight", OEX_PricingWeight,
            "OEX_UnitPrice", OEX_UnitPrice, "OEX_FuelExtra", OEX_FuelExtra, "OEX_Price", OEX_Price,
            "OEX_PriceItemCode", OEX_PriceItemCode, "OEX_UnitName", OEX_UnitName,
            "OEX_CurrencyCode", OEX_CurrencyCode, "OEX_HubFromTo", OEX_HubFromTo, "OEX_Regions", OEX_Regions,
            "OEX_RegionPrices", OEX_RegionPrices, "OEX_RegionFuelExtra", OEX_RegionFuelExtra,
            "OEX_POD_DateTime", OEX_POD_DateTime, "OEX_POD_Name", OEX_POD_Name, "OEX_POD_POT_Name", OEX_POD_POT_Name,
            "OEX_DepartureTime", OEX_DepartureTime));
    }

    /// <summary>
    /// Returns whatever bool ExecuteNonQuery reports. The SetInvoiced flag and ExportedDate are
    /// handed to the routine together in one call.
    /// </summary>
    [MethodAccess(AOB_AccessObject.System_401, ACL_AccessLevel.ReadOnly)]
    public bool SaveDelivery(int OFF_Id, int DEL_Id, DateTime ExportedDate, bool SetInvoiced) =>
        _databaseAccess.ExecuteNonQuery("k2_oex_save_delivery",
            "OFF_Id", OFF_Id, "DEL_Id", DEL_Id, "SetInvoiced", SetInvoiced, "ExportedDate", ExportedDate);

    /// <summary>
    /// DEL_Id is a string here, unlike the int DEL_Id in SaveDelivery. ExportId is sent under the
    /// key OrderExportId.
    /// </summary>
    [MethodAccess(AOB_AccessObject.System_401, ACL_AccessLevel.ReadOnly)]
    public bool SaveDeliveryExportID(int OFF_Id, string DEL_Id, string ExportId) =>
        _databaseAccess.ExecuteNonQuery("k2_oex_save_exportid",
            "OFF_Id", OFF_Id, "DEL_Id", DEL_Id, "OrderExportId", ExportId);

    /// <summary>
    /// This is the correction counterpart of SaveDelivery. It carries only the export date, with no
    /// invoiced flag.
    /// </summary>
    [MethodAccess(AOB_AccessObject.System_401, ACL_AccessLevel.ReadOnly)]
    public bool SaveCorrection(int OFF_Id, int DCO_Id, DateTime ExportedDate) =>
        _databaseAccess.ExecuteNonQuery("k2_oex_save_correction",
            "OFF_Id", OFF_Id, "DCO_Id", DCO_Id, "ExportedDate", ExportedDate);

    [MethodAccess(AOB_AccessObject.System_401, ACL_AccessLevel.ReadOnly)]
    public DataSet GetRegionCodes(int OFF_Id) =>
        _databaseAccess.ExecuteDataSet("k2_oex_get_region_codes", "OFF_Id", OFF_Id);

    [MethodAccess(AOB_AccessObject.System_401, ACL_AccessLevel.ReadOnly)]
    public DataSet GetCustomerCurrency(int OFF_Id, int CUS_Id) =>
        _databaseAccess.ExecuteDataSet("k2_oex_get_customer_currency", "OFF_Id", OFF_Id, "CUS_Id", CUS_Id);

    /// <summary>
    /// The parameters go to OEW_-prefixed keys. For example, an expected value of 100.00 and an
    /// exported value of 95.00 are both stored alongside the message and the DEL_Id and DCO_Id.
    /// </summary>
    [MethodAccess(AOB_AccessObject.System_401, ACL_AccessLevel.ReadOnly)]
    public bool SaveWarning(int OFF_Id, int DEL_Id, int DCO_Id, string message, decimal expectedValue, decimal exportedValue) =>
        _databaseAccess.ExecuteNonQuery("k2_oex_save_warning",
            "OFF_Id", OFF_Id, "OEW_DEL_Id", DEL_Id, "OEW_DCO_Id", DCO_Id, "OEW_Message", message, 
            "OEW_ExpectedValue", expectedValue, "OEW_ExportedValue", exportedValue);

}
