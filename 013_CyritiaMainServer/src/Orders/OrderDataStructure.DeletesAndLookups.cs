using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using Cyritia.Main.Utility;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Orders;
using NodaTime;
using Microsoft.Data.SqlClient;

namespace Cyritia.Main.Server.Orders
{
  /// <summary>
  /// Class that is used to get data for the order
  /// </summary>
  public partial class OrderDataStructure : IOrderDataStructure, IDatabaseAccesssProperty
  {
    #region Methods for deleting data

    /// <summary>
    /// Deletes delivery package scan
    /// </summary>
    /// <param name="OFF_Id"></param>
    /// <param name="PSC_Id"></param>
    /// <returns></returns>
    [MethodAccess(AOB_AccessObject.DelOrders, ACL_AccessLevel.Full)]
    public bool DeletePackageScan(int OFF_Id, int PSC_Id)
    {
      // The OFF_Id is passed with the scan id so the procedure works within that office. The
      // boolean comes straight from ExecuteNonQuery.
      return _databaseAccess.ExecuteNonQuery("k2_ods_delete_package_scan", "OFF_Id", OFF_Id, "PSC_Id", PSC_Id);
    }

    /// <summary>
    /// Deletes delivery freight bill scan
    /// </summary>
    /// <param name="OFF_Id"></param>
    /// <param name="FBS_Id"></param>
    /// <returns></returns>
    [MethodAccess(AOB_AccessObject.DelOrders, ACL_AccessLevel.Full)]
    public bool DeleteFreightBillScan(int OFF_Id, int FBS_Id)
    {
      // The OFF_Id is passed with the scan id so the procedure works within that office. The
      // boolean comes straight from ExecuteNonQuery.
      return _databaseAccess.ExecuteNonQuery("k2_ods_delete_freightbill_scan", "OFF_Id", OFF_Id, "FBS_Id", FBS_Id);
    }

    /// <summary>
    /// Deletes delivery add service
    /// </summary>
    /// <param name="OFF_Id"></param>
    /// <param name="PAS_Id"></param>
    /// <returns></returns>
    [MethodAccess(AOB_AccessObject.DelOrders, ACL_AccessLevel.Full)]
    public bool DeleteDeliveryAddService(int OFF_Id, int PAS_Id)
    {
      // The public delete runs without a transaction. Callers that need atomic deletes use the
      // Inner form instead.
      return InnerDeleteDeliveryAddService(OFF_Id, PAS_Id, null);
    }

    /// <summary>
    /// This is the transactional form of DeleteDeliveryAddService. A null transaction runs the
    /// procedure on its own, while a supplied transaction lets callers combine several deletions
    /// into one unit. It is the only delete here with a 90 second timeout.
    /// </summary>
    private bool InnerDeleteDeliveryAddService(int OFF_Id, int PAS_Id, SqlTransaction transaction)
    {
      // The procedure's scalar result is read as an integer, and only a value above zero counts as
      // success. A zero or negative value gives false.
      return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar(new ExecuteSettings { TimeoutSeconds = 90, Transaction = transaction },
        "k2_ods_delete_delivery_add_service", "OFF_Id", OFF_Id, "PAS_Id", PAS_Id)) > 0;
    }

    /// <summary>
    /// Deletes resource crediting unit
    /// </summary>
    /// <param name="OFF_Id"></param>
    /// <param name="RCU_Id"></param>
    /// <returns></returns>
    [MethodAccess(AOB_AccessObject.DelOrders, ACL_AccessLevel.Full)]
    public bool DeleteResourceCreditingUnit(int OFF_Id, int RCU_Id)
    {
      // The public delete runs without a transaction.
      return InnerDeleteResourceCreditingUnit(OFF_Id, RCU_Id, null);
    }

    private bool InnerDeleteResourceCreditingUnit(int OFF_Id, int RCU_Id, SqlTransaction transaction)
    {
      // Success means the scalar from the procedure is above zero. A null transaction runs the
      // call outside any transaction.
      return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar(new ExecuteSettings { Transaction = transaction },
        "k2_ods_delete_resource_crediting_unit", "OFF_Id", OFF_Id, "RCU_Id", RCU_Id)) > 0;
    }

    /// <summary>
    /// Deletes delivery expense
    /// </summary>
    /// <param name="OFF_Id"></param>
    /// <param name="PEX_Id"></param>
    /// <returns></returns>
    [MethodAccess(AOB_AccessObject.DelOrders, ACL_AccessLevel.Full)]
    public bool DeleteDeliveryExpense(int OFF_Id, int PEX_Id)
    {
      // The public delete runs without a transaction.
      return InnerDeleteDeliveryExpense(OFF_Id, PEX_Id, null);
    }

    private bool InnerDeleteDeliveryExpense(int OFF_Id, int PEX_Id, SqlTransaction transaction)
    {
      // Success means the scalar from the procedure is above zero. A null transaction runs the
      // call outside any transaction.
      return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar(new ExecuteSettings { Transaction = transaction },
        "k2_ods_delete_delivery_expense", "OFF_Id", OFF_Id, "PEX_Id", PEX_Id)) > 0;
    }

    /// <summary>
    /// Deletes delivery direct expense
    /// </summary>
    /// <param name="OFF_Id"></param>
    /// <param name="DEX_Id"></param>
    /// <returns></returns>
    [MethodAccess(AOB_AccessObject.DelOrders, ACL_AccessLevel.Full)]
    public bool DeleteDeliveryDirectExpense(int OFF_Id, int DEX_Id)
    {
      // The public delete runs without a transaction.
      return InnerDeleteDeliveryDirectExpense(OFF_Id, DEX_Id, null);
    }

    private bool InnerDeleteDeliveryDirectExpense(int OFF_Id, int DEX_Id, SqlTransaction transaction)
    {
      // Success means the scalar from the procedure is above zero. A null transaction runs the
      // call outside any transaction.
      return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar(new ExecuteSettings { Transaction = transaction },
        "k2_ods_delete_delivery_direct_expense", "OFF_Id", OFF_Id, "DEX_Id", DEX_Id)) > 0;
    }

    /// <summary>
    /// Deletes delivery price item
    /// </summary>
    /// <param name="OFF_Id"></param>
    /// <param name="PIT_Id"></param>
    /// <returns></returns>
    [MethodAccess(AOB_AccessObject.DelOrders, ACL_AccessLevel.Full)]
    public bool DeleteDeliveryPriceItem(int OFF_Id, int PIT_Id)
    {
      // The public delete runs without a transaction.
      return InnerDeleteDeliveryPriceItem(OFF_Id, PIT_Id, null);
    }

    private bool InnerDeleteDeliveryPriceItem(int OFF_Id, int PIT_Id, SqlTransaction transaction)
    {
      // Success means the scalar from the procedure is above zero. A null transaction runs the
      // call outside any transaction.
      return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar(new ExecuteSettings { Transaction = transaction },
        "k2_ods_delete_delivery_price_item", "OFF_Id", OFF_Id, "PIT_Id", PIT_Id)) > 0;
    }

    /// <summary>
    /// The following private deletes take an optional transaction and return the ExecuteNonQuery
    /// result instead of reading a scalar. This means their success rule differs from the
    /// scalar-based deletes above.
    /// </summary>
    private bool InnerDeleteNotificationRequest(int OFF_Id, int NOR_Id, SqlTransaction transaction)
    {
      return _databaseAccess.ExecuteNonQuery(new ExecuteSettings { Transaction = transaction },
        "k2_ods_delete_notification_request", "OFF_Id", OFF_Id, "NOR_Id", NOR_Id);
    }

    private bool InnerDeleteNotificationRequestSelection(int OFF_Id, int NRS_Id, SqlTransaction transaction)
    {
      return _databaseAccess.ExecuteNonQuery(new ExecuteSettings { Transaction = transaction },
        "k2_ods_delete_notification_request_selection", "OFF_Id", OFF_Id, "NRS_Id", NRS_Id);
    }

    private bool InnerDeleteCorrectionCreditingUnit(int OFF_Id, int CCU_Id, SqlTransaction transaction)
    {
      return _databaseAccess.ExecuteNonQuery(new ExecuteSettings { Transaction = transaction },
        "k2_ods_delete_correction_crediting_unit", "OFF_Id", OFF_Id, "CCU_Id", CCU_Id);
    }

    /// <summary>
    /// A container item is identified by both COI_Id and COI_DEL_Id, so both must match the row to
    /// be removed.
    /// </summary>
    private bool InnerDeleteContainerItem(int OFF_Id, int COI_Id, int COI_DEL_Id, SqlTransaction transaction)
    {
      return _databaseAccess.ExecuteNonQuery(new ExecuteSettings { Transaction = transaction },
        "k2_ods_delete_delivery_container_item", "OFF_Id", OFF_Id, "COI_Id", COI_Id, "COI_DEL_Id", COI_DEL_Id);
    }

    private bool InnerDeleteQueryReply(int OFF_Id, int QUR_Id, SqlTransaction transaction)
    {
      return _databaseAccess.ExecuteNonQuery(new ExecuteSettings { Transaction = transaction },
        "k2_ods_delete_delivery_query_reply", "OFF_Id", OFF_Id, "QUR_Id", QUR_Id);
    }

    private bool InnerDeleteDeliveryQuery(int OFF_Id, int DQU_Id, SqlTransaction transaction)
    {
      return _databaseAccess.ExecuteNonQuery(new ExecuteSettings { Transaction = transaction },
        "k2_ods_delete_delivery_query", "OFF_Id", OFF_Id, "DQU_Id", DQU_Id);
    }

    /// <summary>
    /// Deletes lock
    /// </summary>
    /// <param name="OFF_Id"></param>
    /// <param name="LOC_Id"></param>
    /// <returns></returns>
    [MethodAccess(AOB_AccessObject.DelOrders, ACL_AccessLevel.Full)]
    public bool DeleteLock(int OFF_Id, int LOC_Id)
    {
      // The public delete runs without a transaction.
      return InnerDeleteLock(OFF_Id, LOC_Id, null);
    }

    /// <summary>
    /// This is the transactional form of DeleteLock. A null transaction runs the procedure on its
    /// own.
    /// </summary>
    private bool InnerDeleteLock(int OFF_Id, int LOC_Id, SqlTransaction transaction)
    {
      return _databaseAccess.ExecuteNonQuery(new ExecuteSettings { Transaction = transaction },
        "k2_ods_delete_lock", "OFF_Id", OFF_Id, "LOC_Id", LOC_Id);
    }

    private bool InnerDeleteExternalField(int OFF_Id, int DEF_Id, SqlTransaction transaction)
    {
      return _databaseAccess.ExecuteNonQuery(new ExecuteSettings { Transaction = transaction },
        "k2_ods_delete_delivery_external_field", "OFF_Id", OFF_Id, "DEF_Id", DEF_Id);
    }
    #endregion

    /// <summary>
    /// Method for getting a delivery instance based upon the shipment
    /// </summary>
    /// <param name="OFF_Id"></param>
    /// <param name="SHI_Id"></param>
    /// <returns></returns>
    [MethodAccess(AOB_AccessObject.DelOrders, ACL_AccessLevel.ReadOnly)]
    public Cyritia.Main.Model.Order.Delivery GetOrderByShipmentId(int OFF_Id, int SHI_Id)
    {
      // LoadDelivery builds the delivery from the whole result set returned by the procedure.
      DataSet dataSet = _databaseAccess.ExecuteDataSet("k2_ods_get_order_by_shipment_id", "OFF_Id", OFF_Id, "SHI_Id", SHI_Id);
      // What is returned when no order matches depends on LoadDelivery.
      return LoadDelivery(dataSet);
    }

    /// <summary>
    /// Method for getting a delivery instance based upon the external order identifier
    /// </summary>
    /// <param name="OFF_Id"></param>
    /// <param name="EDT_Id"></param>
    /// <param name="DEL_ExternalId"></param>
    /// <param name="DEL_ExternalSubId"></param>
    /// <param name="CUS_Guid"></param>
    /// <param name="FromOrderDate"></param>
    /// <param name="EDT_DuplicateUpdateDays"></param>
    /// <param name="EDT_AllowUpdateOfTrashedOrderSec"></param>
    /// <returns></returns>
    [MethodAccess(AOB_AccessObject.DelOrders, ACL_AccessLevel.ReadOnly)]
    public Cyritia.Main.Model.Order.Delivery GetOrderByExternalId(int OFF_Id, int EDT_Id, string DEL_ExternalId, string DEL_ExternalSubId, string CUS_Guid, DateTime? FromOrderDate = null, int? EDT_DuplicateUpdateDays = null, int? EDT_AllowUpdateOfTrashedOrderSec = null)
    {
      // The optional filters are passed as given, so a null value reaches the procedure as an
      // absent filter value instead of a default number.
      DataSet dataSet = _databaseAccess.ExecuteDataSet("k2_ods_get_order_by_external_id", "OFF_Id", OFF_Id, "EDT_Id", EDT_Id, "DEL_ExternalId", DEL_ExternalId, "DEL_ExternalSubId", DEL_ExternalSubId, "CUS_Guid", CUS_Guid, "FromOrderDate", FromOrderDate, "EDT_DuplicateUpdateDays", EDT_DuplicateUpdateDays, "EDT_AllowUpdateOfTrashedOrderSec", EDT_AllowUpdateOfTrashedOrderSec);
      return LoadDelivery(dataSet);
    }

    /// <summary>
    /// Method for getting the delivery identifier based upon the attachment identifier
    /// </summary>
    /// <param name="OFF_Id"></param>
    /// <param name="DEA_Guid"></param>
    /// <returns></returns>
    [MethodAccess(AOB_AccessObject.General, ACL_AccessLevel.ReadOnly)]
    public int GetOrderByAttachmentGuid(int OFF_Id, string DEA_Guid)
    {
      // The attachment guid is resolved to a delivery id through the scalar result.
      return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_ods_get_order_by_attachment_guid", "OFF_Id", OFF_Id, "DEA_Guid", DEA_Guid));
    }

    /// <summary>
    /// Method for getting a delivery instance based upon the shipment external identifier
    /// </summary>
    /// <param name="OFF_Id"></param>
    /// <param name="SHI_ExternalId"></param>
    /// <returns></returns>
    [MethodAccess(AOB_AccessObject.DelOrders, ACL_AccessLevel.ReadOnly)]
    public Cyritia.Main.Model.Order.Delivery GetOrderByShipmentExternalId(int OFF_Id, string SHI_ExternalId)
    {
      DataSet dataSet = _databaseAccess.ExecuteDataSet("k2_ods_get_order_by_shipment_external_id", "OFF_Id", OFF_Id, "SHI_ExternalId", SHI_ExternalId);
      return LoadDelivery(dataSet);
    }

    /// <summary>
    /// Gets a delivery based upon customer and freightbill
    /// </summary>
    /// <param name="OFF_Id"></param>
    /// <param name="CUS_Id"></param>
    /// <param name="DEL_FreightBill"></param>
    /// <param name="EDT_DuplicateUpdateDays"></param>
    /// <returns></returns>
    [MethodAccess(AOB_AccessObject.DelOrders, ACL_AccessLevel.ReadOnly)]
    public Cyritia.Main.Model.Order.Delivery GetOrderByFreightBill(int OFF_Id, int CUS_Id, string DEL_FreightBill, int? EDT_DuplicateUpdateDays)
    {
      // A CUS_Id of zero is sent through NullIfZeroOrEmpty rather than as 0. The procedure
      // parameter name is spelled EDT_DuplicateUpdatedays and must match that spelling.
      DataSet dataSet = _databaseAccess.ExecuteDataSet("k2_ods_get_order_by_freight_bill", "OFF_Id", OFF_Id, "CUS_Id", _databaseAccess.NullIfZeroOrEmpty(CUS_Id), "DEL_FreightBill", DEL_FreightBill, "EDT_DuplicateUpdatedays", EDT_DuplicateUpdateDays);
      return LoadDelivery(dataSet);
    }

    /// <summary>
    /// Gets a delivery based upon a package
    /// </summary>
    /// <param name="OFF_Id"></param>
    /// <param name="PAC_PackageId"></param>
    /// <param name="EDT_DuplicateUpdateDays"></param>
    /// <returns></returns>
    [MethodAccess(AOB_AccessObject.DelOrders, ACL_AccessLevel.ReadOnly)]
    public Cyritia.Main.Model.Order.Delivery GetOrderByPackageId(int OFF_Id, string PAC_PackageId, int? EDT_DuplicateUpdateDays)
    {
      DataSet dataSet = _databaseAccess.ExecuteDataSet("k2_ods_get_order_by_package_id", "OFF_Id", OFF_Id, "PAC_PackageId", PAC_PackageId, "EDT_DuplicateUpdateDays", EDT_DuplicateUpdateDays);
      return LoadDelivery(dataSet);
    }

    /// <summary>
    /// The order is fetched by office and id as a raw DataSet, with no mapping to a Delivery.
    /// </summary>
    private DataSet GetOrder(int OFF_Id, int DEL_Id)
    {
      return _databaseAccess.ExecuteDataSet("k2_ods_get_order", "OFF_Id", OFF_Id, "DEL_Id", DEL_Id);
    }

    /// <summary>
    /// Method for getting orders from a list
    /// </summary>
    /// <param name="OFF_Id"></param>
    /// <param name="ids"></param>
    /// <param name="includeExtraData"></param>
    /// <returns></returns>
    [MethodAccess(AOB_AccessObject.DelOrderTemplates, ACL_AccessLevel.ReadOnly)]
    [MethodAccess(AOB_AccessObject.DelConsignments, ACL_AccessLevel.ReadOnly)]
    [MethodAccess(AOB_AccessObject.Dispatch, ACL_AccessLevel.ReadOnly)]
    [MethodAccess(AOB_AccessObject.DelOrders, ACL_AccessLevel.ReadOnly)]
    public List<Cyritia.Main.Model.Order.Delivery> GetOrders(int OFF_Id, List<OfficeIdAndId> ids, bool includeExtraData = false)
    {
      // An empty list returns an empty result without touching the database. Note that a null list
      // throws here rather than returning empty.
      if (ids.Count == 0)
        return new List<Cyritia.Main.Model.Order.Delivery>();

      // One DataTable is reused for every chunk. Its two columns must stay in this order and type
      // because it is bound to the OfficeIdAndId table type. The second column carries
      // OfficeIdAndId.Id under the column name XXX_Id.
      var table = new DataTable();
      table.Columns.Add("OFF_Id", typeof(int));
      table.Columns.Add("XXX_Id", typeof(int));
      var ret = new List<Cyritia.Main.Model.Order.Delivery>();

      // Ids are sent in chunks of at most 1000 rows so that no single table-valued parameter or
      // query grows unbounded. For example, 2500 ids give chunks of 1000, 1000 and 500, which
      // means three calls to k2_ods_get_orders whose results are appended in chunk order.
      foreach (var idList in ids.Chunk(1000))
      {
        foreach (var id in idList)
          table.Rows.Add(id.OFF_Id, id.Id);
        // Each chunk runs read-only with a 120 second timeout. The outer OFF_Id is passed
        // alongside the per-row office ids, so each row can name a different office.
        ret.AddRange(LoadDeliveries(_databaseAccess.ExecuteDataSet(new ExecuteSettings { TimeoutSeconds = 120, ReadOnly = true }, "k2_ods_get_orders", "OFF_Id", OFF_Id, "OfficeIdAndIds=tabletype:OfficeIdAndId", table, "includeExtraData", includeExtraData)));
        // The rows must be cleared after each call. Otherwise the next chunk would resend every
        // earlier id and return duplicate deliveries.
        table.Rows.Clear();
      }

      // The result holds the deliveries of all chunks in chunk order. Any order inside a chunk
      // comes from the procedure.
      return ret;
    }

    /// <summary>
    /// Method for getting invoice deliveries
    /// </summary>
    /// <param name="OFF_Id"></param>
    /// <param name="INH_Id"></param>
    /// <returns></returns>
    [MethodAccess(AOB_AccessObject.DelOrders, ACL_AccessLevel.ReadOnly)]
    [MethodAccess(AOB_AccessObject.DelInvoices, ACL_AccessLevel.ReadOnly)]
    [MethodAccess(AOB_AccessObject.DelInvoiceDrafts, ACL_AccessLevel.ReadOnly)]
    public List<Cyritia.Main.Model.Order.Delivery> GetInvoiceDeliveries(int OFF_Id, int INH_Id)
    {
      // An invoice may cover many deliveries, so the whole set is mapped through LoadDeliveries.
      DataSet dataSet = _databaseAccess.ExecuteDataSet("k2_ods_get_invoice_deliveries", "OFF_Id", OFF_Id, "INH_Id", INH_Id);
      return LoadDeliveries(dataSet);
    }

    /// <summary>
    /// Method for getting consolidated sub orders
    /// </summary>
    /// <param name="OFF_Id"></param>
    /// <param name="DEL_Id"></param>
    /// <returns></returns>
    [MethodAccess(AOB_AccessObject.DelOrders, ACL_AccessLevel.ReadOnly)]
    public List<Cyritia.Main.Model.Order.Delivery> GetSubOrdersConsolidation(int OFF_Id, int DEL_Id)
    {
      // Sub orders of a consolidation are returned as a list mapped by LoadDeliveries.
      DataSet dataSet = _databaseAccess.ExecuteDataSet("k2_ods_get_suborders_consolidation", "OFF_Id", OFF_Id, "DEL_Id", DEL_Id);
      return LoadDeliveries(dataSet);
    }

    /// <summary>
    /// Method for getting consignment child orders
    /// </summary>
    /// <param name="OFF_Id"></param>
    /// <param name="DEL_Id"></param>
    /// <returns></returns>
    [MethodAccess(AOB_AccessObject.DelOrders, ACL_AccessLevel.ReadOnly)]
    public List<Cyritia.Main.Model.Order.Delivery> GetConsignmentChildOrders(int OFF_Id, int DEL_Id)
    {
      // Consignment child orders come from the consignment sub order procedure and are mapped the
      // same way.
      DataSet dataSet = _databaseAccess.ExecuteDataSet("k2_ods_get_suborders_consignment", "OFF_Id", OFF_Id, "DEL_Id", DEL_Id);
      return LoadDeliveries(dataSet);
    }

    /// <summary>
    /// Method for getting matching consignment
    /// </summary>
    /// <param name="OFF_Id"></param>
    /// <param name="CNT_Id"></param>
    /// <param name="CUS_Id"></param>
    /// <param name="SHI_STY_Id"></param>
    /// <param name="DEL_OrderDate"></param>
    /// <param name="ADR_AddrLine1_From"></param>
    /// <param name="ADR_Street_From"></param>
    /// <param name="ADR_StreetNo_From"></param>
    /// <param name="ADR_ZipCode_From"></param>
    /// <param name="ADR_City_From"></param>
    /// <param name="ADR_AddrLine1_To"></param>
    /// <param name="ADR_Street_To"></param>
    /// <param name="ADR_StreetNo_To"></param>
    /// <param name="ADR_ZipCode_To"></param>
    /// <param name="ADR_City_To"></param>
    /// <returns></returns>
    [MethodAccess(AOB_AccessObject.DelOrderTemplates, ACL_AccessLevel.ReadOnly)]
    [MethodAccess(AOB_AccessObject.DelConsignments, ACL_AccessLevel.ReadOnly)]
    [MethodAccess(AOB_AccessObject.DelOrders, ACL_AccessLevel.ReadOnly)]
    public int GetMatchingConsignment(int OFF_Id, int CNT_Id, int CUS_Id, int SHI_STY_Id, LocalDate DEL_OrderDate, string ADR_AddrLine1_From, string ADR_Street_From, string ADR_StreetNo_From, string ADR_ZipCode_From, string ADR_City_From, string ADR_AddrLine1_To, string ADR_Street_To, string ADR_StreetNo_To, string ADR_ZipCode_To, string ADR_City_To)
    {
      // All the from and to address parts are matched together with customer, service type and
      // order date. The order date is passed as a NodaTime LocalDate.
      return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_ods_get_matching_consignment", "OFF_Id", OFF_Id, "CNT_Id", CNT_Id,
        "CUS_Id", CUS_Id, "SHI_STY_Id", SHI_STY_Id, "DEL_OrderDate", DEL_OrderDate, "ADR_AddrLine1_From", ADR_AddrLine1_From, "ADR_Street_From", ADR_Street_From, "ADR_StreetNo_From", ADR_StreetNo_From,
        "ADR_ZipCode_From", ADR_ZipCode_From, "ADR_City_From", ADR_City_From, "ADR_AddrLine1_To", ADR_AddrLine1_To, "ADR_Street_To", ADR_Street_To,
        "ADR_StreetNo_To", ADR_StreetNo_To, "ADR_ZipCode_To", ADR_ZipCode_To, "ADR_City_To", ADR_City_To));
    }

    /// <summary>
    /// Method for getting address instance
    /// </summary>
    /// <param name="OFF_Id"></param>
    /// <param name="ADR_Id"></param>
    /// <returns></returns>
    [MethodAccess(AOB_AccessObject.DelOrders, ACL_AccessLevel.ReadOnly)]
    public Address GetAddress(int OFF_Id, int ADR_Id)
    {
      // The address is loaded from the first row of the first table.
      DataSet dataSet = _databaseAccess.ExecuteDataSet("k2_ods_get_address", "OFF_Id", OFF_Id, "ADR_Id", ADR_Id);

      var adr = new Address();
      // This requires at least one row. An id with no row throws instead of returning null.
      adr.Load(dataSet.Tables[0].Rows[0]);

      return adr;
    }

    /// <summary>
    /// Method for getting spawn depth
    /// </summary>
    /// <param name="OFF_Id"></param>
    /// <param name="DEL_Id"></param>
    /// <returns></returns>
    [MethodAccess(AOB_AccessObject.DelOrders, ACL_AccessLevel.ReadOnly)]
    public int GetSpawnDepth(int OFF_Id, int DEL_Id)
    {
      // The depth is read as an integer from the scalar result.
      return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_ods_get_spawn_depth", "OFF_Id", OFF_Id, "DEL_Id", DEL_Id));
    }

    /// <summary>
    /// Method for getting delivery attachment
    /// </summary>
    /// <param name="OFF_Id"></param>
    /// <param name="DEA_Id"></param>
    /// <returns></returns>
    [MethodAccess(AOB_AccessObject.DelOrders, ACL_AccessLevel.ReadOnly)]
    public DataSet GetAttachment(int OFF_Id, int DEA_Id)
    {
      return _databaseAccess.ExecuteDataSet("k2_ods_get_attachment", "OFF_Id", OFF_Id, "DEA_Id", DEA_Id);
    }

    /// <summary>
    /// Method for getting delivery damage
    /// </summary>
    /// <param name="OFF_Id"></param>
    /// <param name="DAM_Id"></param>
    /// <returns></returns>
    [MethodAccess(AOB_AccessObject.DelOrders, ACL_AccessLevel.ReadOnly)]
    [MethodAccess(AOB_AccessObject.DelDamages, ACL_AccessLevel.ReadOnly)]
    [MethodAccess(AOB_AccessObject.DelErrands, ACL_AccessLevel.ReadOnly)]
    [MethodAccess(AOB_AccessObject.Dispatch, ACL_AccessLevel.ReadOnly)]
    public DataSet GetDamage(int OFF_Id, int DAM_Id)
    {
      return _databaseAccess.ExecuteDataSet("k2_ods_get_damage", "OFF_Id", OFF_Id, "DAM_Id", DAM_Id);
    }

    /// <summary>
    /// Method for getting delivery loose item balance
    /// </summary>
    /// <param name="OFF_Id"></param>
    /// <param name="DLB_Id"></param>
    /// <returns></returns>
    [MethodAccess(AOB_AccessObject.DelOrders, ACL_AccessLevel.ReadOnly)]
    [MethodAccess(AOB_AccessObject.DelErrands, ACL_AccessLevel.ReadOnly)]
    [MethodAccess(AOB_AccessObject.Dispatch, ACL_AccessLevel.ReadOnly)]
    public DataSet GetDeliveryLooseItemBalance(int OFF_Id, int DLB_Id)
    {
      return _databaseAccess.ExecuteDataSet("k2_ods_get_delivery_loose_item_balance", "OFF_Id", OFF_Id, "DLB_Id", DLB_Id);
    }

    /// <summary>
    /// Method for getting delivery office in which the delivery resides
    /// </summary>
    /// <param name="DEL_Id"></param>
    /// <returns></returns>
    [MethodAccess(AOB_AccessObject.DelOrders, ACL_AccessLevel.ReadOnly)]
    public int GetOffice(int DEL_Id)
    {
      // No office is passed here because the office is the value being looked up from the delivery
      // id.
      return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_ods_get_office", "DEL_Id", DEL_Id));
    }

    /// <summary>
    /// Method for getting a price item
    /// </summary>
    /// <param name="OFF_Id"></param>
    /// <param name="PIT_Id"></param>
    /// <returns></returns>
    [MethodAccess(AOB_AccessObject.DelOrders, ACL_AccessLevel.ReadOnly)]
    public PriceItem GetPriceItem(int OFF_Id, int PIT_Id)
    {
      // The price item is loaded from the first row of the first table.
      DataSet dataSet = _databaseAccess.ExecuteDataSet("k2_ods_get_price_item", "OFF_Id", OFF_Id, "PIT_Id", PIT_Id);

      var item = new PriceItem();
      // This requires at least one row. An unknown PIT_Id throws instead of returning null.
      item.Load(dataSet.Tables[0].Rows[0]);

      return item;
    }

    /// <summary>
    /// Method for getting sub price items
    /// </summary>
    /// <param name="OFF_Id"></param>
    /// <param name="PIT_PIT_Id"></param>
    /// <returns></returns>
    [MethodAccess(AOB_AccessObject.DelOrders, ACL_AccessLevel.ReadOnly)]
    public List<PriceItem> GetSubPriceItems(int OFF_Id, int PIT_PIT_Id)
    {
      var items = new List<PriceItem>();
      DataSet dataSet = _databaseAccess.ExecuteDataSet("k2_ods_get_sub_price_items", "OFF_Id", OFF_Id, "PIT_PIT_Id", PIT_PIT_Id);
      // When the result set is empty, an empty list is returned rather than null. Each row becomes
      // its own PriceItem.
      if (!Util.DataSetEmpty(dataSet))
        foreach (DataRow row in dataSet.Tables[0].Rows)
        {
          var item = new PriceItem();
          item.Load(row);
          items.Add(item);
        }

      return items;
    }

    /// <summary>
    /// Method for getting package instance
    /// </summary>
    /// <param name="OFF_Id"></param>
    /// <param name="PAC_Id"></param>
    /// <returns></returns>
    [MethodAccess(AOB_AccessObject.DelOrders, ACL_AccessLevel.ReadOnly)]
    public Package GetPackage(int OFF_Id, int PAC_Id)
    {
      // The package is loaded from the first row of the first table, so an unknown PAC_Id throws.
      DataSet dataSet = _databaseAccess.ExecuteDataSet("k2_ods_get_package", "OFF_Id", OFF_Id, "PAC_Id", PAC_Id);

      var package = new Package();
      package.Load(dataSet.Tables[0].Rows[0]);

      return package;
    }

    /// <summary>
    /// Gets displayable reports for a delivery
    /// </summary>
    /// <param name="OFF_Id"></param>
    /// <param name="CUS_Id"></param>
    /// <param name="CRE_Id"></param>
    /// <param name="PST_Id"></param>
    /// <returns></returns>
    [MethodAccess(AOB_AccessObject.DelOrders, ACL_AccessLevel.ReadOnly)]
    [MethodAccess(AOB_AccessObject.DelReports, ACL_AccessLevel.ReadOnly)]
    [MethodAccess(AOB_AccessObject.DelErrands, ACL_AccessLevel.ReadOnly)]
    [MethodAccess(AOB_AccessObject.Dispatch, ACL_AccessLevel.ReadOnly)]
    public DataSet GetReports(int OFF_Id, int CUS_Id, int CRE_Id, int PST_Id)
    {
      // A CRE_Id of zero is sent through NullIfZeroOrEmpty. CUS_Id and PST_Id are passed
      // unchanged, even when they are zero.
      return _databaseAccess.ExecuteDataSet("k2_ods_get_reports", "OFF_Id", OFF_Id, "CUS_Id", CUS_Id, "CRE_Id", _databaseAccess.NullIfZeroOrEmpty(CRE_Id), "PST_Id", PST_Id);
    }

    /// <summary>
    /// Method for interfacing DLO (Delivery log)
    /// </summary>
    /// <param name="OFF_Id"></param>
    /// <param name="DEL_Id"></param>
    /// <param name="DDL_Id"></param>
    /// <param name="USR_Id"></param>
    /// <param name="DLO_OrderChanged"></param>
    /// <param name="DLO_OrderViewed"></param>
    /// <param name="callingSource"></param>
    /// <returns></returns>
    [MethodAccess(AOB_AccessObject.DelOrders, ACL_AccessLevel.ReadOnly)]
    [MethodAccess(AOB_AccessObject.DelErrands, ACL_AccessLevel.ReadOnly)]
    [MethodAccess(AOB_AccessObject.Dispatch, ACL_AccessLevel.ReadOnly)]
    public bool LogDelivery(int OFF_Id, int DEL_Id, int DDL_Id, int USR_Id, bool DLO_OrderChanged, bool DLO_OrderViewed, string callingSource)
    {
      // The public log call runs without a transaction.
      return InnerLogDelivery(OFF_Id, DEL_Id, DDL_Id, USR_Id, DLO_OrderChanged, DLO_OrderViewed, callingSource, null);
    }

    private bool InnerLogDelivery(int OFF_Id, int DEL_Id, int DDL_Id, int USR_Id, bool DLO_OrderChanged, bool DLO_OrderViewed, string callingSource, SqlTransaction transaction)
    {
      // A DDL_Id of zero is sent through NullIfZeroOrEmpty. This call logs status for all
      // shipments of the delivery, while LogShipment logs a single shipment.
      return _databaseAccess.ExecuteNonQuery(new ExecuteSettings { Transaction = transaction },
        "k2_dlo_log_current_shipment_and_delivery_status_for_all_shipments", "OFF_Id", OFF_Id, "DEL_Id", DEL_Id, "DDL_Id", _databaseAccess.NullIfZeroOrEmpty(DDL_Id), "USR_Id", USR_Id, "DLO_OrderChanged", DLO_OrderChanged,
        "DLO_OrderViewed", DLO_OrderViewed, "DLO_CallingSource", callingSource);
    }

    /// <summary>
    /// Method for interfacing DLO (Delivery log)
    /// </summary>
    /// <param name="OFF_Id"></param>
    /// <param name="SHI_Id"></param>
    /// <param name="USR_Id"></param>
    /// <param name="DLO_OrderChanged"></param>
    /// <param name="callingSource"></param>
    /// <returns></returns>
    [MethodAccess(AOB_AccessObject.DelOrders, ACL_AccessLevel.ReadOnly)]
    public bool LogShipment(int OFF_Id, int SHI_Id, int USR_Id, bool DLO_OrderChanged, string callingSource)
    {
      // Only one shipment is logged here, there is no viewed flag, and the call runs without a
      // transaction.
      return _databaseAccess.ExecuteNonQuery("k2_dlo_log_current_shipment_and_delivery_status", "OFF_Id", OFF_Id, "SHI_Id", SHI_Id, "USR_Id", USR_Id, "DLO_OrderChanged", DLO_OrderChanged, "DLO_CallingSource", callingSource);
    }

    /// <summary>
    /// Returns weights of consolidated pickups
    /// </summary>
    /// <param name="OFF_Id"></param>
    /// <param name="DEL_Id"></param>
    /// <param name="ExcludeDEL_Id"></param>
    /// <returns></returns>
    [MethodAccess(AOB_AccessObject.DelOrders, ACL_AccessLevel.ReadOnly)]
    public DataSet CalcCollectionFreightWeights(int OFF_Id, int DEL_Id, int ExcludeDEL_Id)
    {
      // The delivery given as ExcludeDEL_Id is passed so the procedure can leave it out of the
      // weights.
      return _databaseAccess.ExecuteDataSet("k2_del_calc_collection_freight_weights", "OFF_Id", OFF_Id, "DEL_Id", DEL_Id, "ExcludeDEL_Id", ExcludeDEL_Id);
    }

    /// <summary>
    /// Returns consignment data for the delivery
    /// </summary>
    /// <param name="OFF_Id"></param>
    /// <param name="DEL_Id"></param>
    /// <returns></returns>
    [MethodAccess(AOB_AccessObject.DelOrders, ACL_AccessLevel.ReadOnly)]
    public DataSet GetConsignmentData(int OFF_Id, int DEL_Id)
    {
      return _databaseAccess.ExecuteDataSet("k2_del_get_consignment_data", "OFF_Id", OFF_Id, "DEL_Id", DEL_Id);
    }

    /// <summary>
    /// Method for getting delivery information about consignment addresses
    /// </summary>
    /// <param name="OFF_Id"></param>
    /// <param name="DEL_Id"></param>
    /// <returns></returns>
    [MethodAccess(AOB_AccessObject.DelOrders, ACL_AccessLevel.Alter)]
    public DataSet GetConsignmentAddressData(int OFF_Id, int DEL_Id)
    {
      // This read is guarded by Alter access on DelOrders rather than ReadOnly, so read-only users
      // cannot call it.
      return _databaseAccess.ExecuteDataSet("k2_ods_get_order_delivery_consignment_addresses", "OFF_Id", OFF_Id, "DEL_Id", DEL_Id);
    }

    /// <summary>
    /// Returns the pods for the consignment
    /// </summary>
    /// <param name="OFF_Id"></param>
    /// <param name="DEL_Id"></param>
    /// <param name="CNT_Id"></param>
    /// <returns></returns>
    [MethodAccess(AOB_AccessObject.DelOrders, ACL_AccessLevel.ReadOnly)]
    public DataSet GetConsignmentPODs(int OFF_Id, int DEL_Id, int CNT_Id)
    {
      // The PODs are selected by both delivery and consignment id.
      return _databaseAccess.ExecuteDataSet("k2_del_get_consignment_pods", "OFF_Id", OFF_Id, "DEL_Id", DEL_Id, "CNT_Id", CNT_Id);
    }
  }
}
