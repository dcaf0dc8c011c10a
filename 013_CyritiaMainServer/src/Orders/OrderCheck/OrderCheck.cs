/*
 * Runs order-check searches through stored procedures and turns the returned DataSet into lists of
 * OrderCheckSearchResult. GetAllSimpleResult searches by filters and GetModelsFromListOfIds
 * fetches by office/id pairs. Both pass their DataSet and order mode to
 * LoadSearchResultModelsFromDataSet. It builds one result per row of the first table, expands
 * shipment or price-item detail rows from the second, and attaches attachment file type ids from
 * any table with an ExtraData column. FreightBillExists groups matching delivery ids by freight
 * bill, and SetShipmentDoNotAutoConsign is a single update call; every public method passes the
 * office id to its procedure.
 */
using Newtonsoft.Json.Linq;
using NodaTime;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Orders.OrderCheck;
using Cyritia.Main.Utility;
using System;
using System.Collections.Generic;
using System.Data;

namespace Cyritia.Main.Server.Orders.OrderCheck;

public class OrderCheck : IOrderCheck, IDatabaseAccesssProperty
{
    /// <summary>
    /// Injected once by the constructor and used by every method; the DatabaseAccess property hands
    /// out the same instance for IDatabaseAccesssProperty.
    /// </summary>
    private readonly IDatabaseAccess _databaseAccess;
    public IDatabaseAccess DatabaseAccess { get { return _databaseAccess; } }

    public OrderCheck(IDatabaseAccess databaseAccess)
    {
        _databaseAccess = databaseAccess;
    }

    /// <summary>
    /// Filter search. Each id list is packed into an Id table-type parameter by GetIdDataTable, and
    /// scalar filters are sent as given. The rows become models through
    /// LoadSearchResultModelsFromDataSet, using the same OrderMode.
    /// </summary>
    [MethodAccess(AOB_AccessObject.ORC, ACL_AccessLevel.A)]
    [MethodAccess(AOB_AccessObject.ORC_BILL_DELIV, ACL_AccessLevel.A)]
    public List<OrderCheckSearchResult> GetAllSimpleResult(
        int OFF_Id, int OCS_Id, OCY_OrderCheckType OrderMode, int DEL_Id, List<int> EMP_Ids, List<int> VHC_Ids, List<int> VHC_Ids_Trailer,
        List<int> SCO_Ids, List<int> SUP_Ids, List<int> USR_Ids, List<int> DEL_STS_Ids, List<int> DCT_Ids, List<int> CON_Ids, List<int> TRA_Ids,
        List<int> CNT_Ids, List<int> OCT_Ids, List<int> REG_Ids, List<int> PST_Ids, List<int> PVT_Ids, int CUS_Id, List<int> CPR_Ids,
        List<int> HUB_Ids_From, List<int> HUB_Ids_To, List<int> HUB_Ids, List<int> STY_Ids, List<int> DEO_Ids, List<int> FFT_Ids, List<int> FFT_Ids_Missing,
        List<int> DAT_Ids, List<int> DAE_Ids, List<int> DAR_Ids, List<int> APA_Ids, List<int> PSY_Ids, List<int> HUB_Ids_Scan, int PeriodOption,
        string CustomerCode, string CustomerName, string FreightBill, string PackageId, string SenderReference, string ReceiverReference,
        string ProjectNumber, string PriceItemCode, string Sender, string CityFrom, string Receiver, string CityTo,
        string ExtraId1, string ExtraId2, string ExtraId3, string ExtraId4, string ExtraId5,
        DateTime DateFrom, DateTime DateTo, bool ReadyForInvoicing, bool NotReadyForInvoicing, bool Invoiced, bool NotToBeInvoiced,
        bool ReadyForCrediting, bool NotReadyForCrediting, bool Credited, bool NotToBeCredited, bool NotValidated, bool ContractorInvoiceDone, bool? PackageAlertMessageExists,
        bool Dispatched, bool TimeFailureOnly, bool ScheduledTemplate, bool? ExternalCreditDone, string ExternalCreditNumber, LocalDate? ExternalCreditDate,
        string ContractorInvoiceNo, string InvoiceNumber, int DatePeriod, decimal? MinimumPrice, decimal? MaximumPrice,
        string ScanComment, LocalDate? ScanDateEarliest, LocalDate? ScanDateLatest, string LCA_ReferenceId)
    {
        // Only this call sets ExecuteSettings: a 1200-second (20-minute) timeout and ReadOnly. The
        // order mode is sent as its upper-cased enum name, so OCY_OrderCheckType.DEL becomes
        // "DEL". Text filters have '*' replaced by '%', the SQL LIKE wildcard, so "AB*12" is sent
        // as "AB%12". Replace throws on null, so those strings must be non-null, though empty is
        // fine. DatePeriod goes out under the name DateMode, and SimpleResult is fixed to true.
        DataSet ds = _databaseAccess.ExecuteDataSet(new ExecuteSettings() { TimeoutSeconds = 1200, ReadOnly = true }, "k2_orc_get_all",
            "OFF_Id", OFF_Id,
            "OCS_Id", OCS_Id,
            "OrderMode", OrderMode.ToString().ToUpper(),
            "DEL_Id", DEL_Id,
            "EMP_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(EMP_Ids),
            "VHC_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(VHC_Ids),
            "VHC_Ids_Trailer=tabletype:Id", _databaseAccess.GetIdDataTable(VHC_Ids_Trailer),
            "SCO_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(SCO_Ids),
            "SUP_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(SUP_Ids),
            "USR_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(USR_Ids),
            "DEL_STS_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(DEL_STS_Ids),
            "DCT_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(DCT_Ids),
            "CON_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(CON_Ids),
            "TRA_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(TRA_Ids),
            "CNT_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(CNT_Ids),
            "OCT_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(OCT_Ids),
            "REG_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(REG_Ids),
            "PST_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(PST_Ids),
            "PVT_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(PVT_Ids),
            "CUS_Id", CUS_Id,
            "CPR_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(CPR_Ids),
            "HUB_Ids_From=tabletype:Id", _databaseAccess.GetIdDataTable(HUB_Ids_From),
            "HUB_Ids_To=tabletype:Id", _databaseAccess.GetIdDataTable(HUB_Ids_To),
            "HUB_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(HUB_Ids),
            "STY_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(STY_Ids),
            "DEO_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(DEO_Ids),
            "FFT_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(FFT_Ids),
            "FFT_Ids_Missing=tabletype:Id", _databaseAccess.GetIdDataTable(FFT_Ids_Missing),
            "DAT_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(DAT_Ids),
            "DAE_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(DAE_Ids),
            "DAR_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(DAR_Ids),
            "APA_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(APA_Ids),
            "PSY_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(PSY_Ids),
            "HUB_Ids_Scan=tabletype:Id", _databaseAccess.GetIdDataTable(HUB_Ids_Scan),
            "CustomerCode", CustomerCode.Replace('*', '%'),
            "CustomerName", CustomerName.Replace('*', '%'),
            "FreightBill", FreightBill.Replace('*', '%'),
            "PackageId", PackageId.Replace('*', '%'),
            "SenderReference", SenderReference.Replace('*', '%'),
            "ReceiverReference", ReceiverReference.Replace('*', '%'),
            "ProjectNumber", ProjectNumber.Replace('*', '%'),
            "PriceItemCode", PriceItemCode.Replace('*', '%'),
            "Sender", Sender.Replace('*', '%'),
            "CityFrom", CityFrom.Replace('*', '%'),
            "Receiver", Receiver.Replace('*', '%'),
            "CityTo", CityTo.Replace('*', '%'),
            "DateFrom", DateFrom,
            "DateTo", DateTo,
            "ExtraId1", ExtraId1.Replace('*', '%'),
            "ExtraId2", ExtraId2.Replace('*', '%'),
            "ExtraId3", ExtraId3.Replace('*', '%'),
            "ExtraId4", ExtraId4.Replace('*', '%'),
            "ExtraId5", ExtraId5.Replace('*', '%'),
            "ReadyForInvoicing", ReadyForInvoicing,
            "NotReadyForInvoicing", NotReadyForInvoicing,
            "Invoiced", Invoiced,
            "NotToBeInvoiced", NotToBeInvoiced,
            "ReadyForCrediting", ReadyForCrediting,
            "NotReadyForCrediting", NotReadyForCrediting,
            "Credited", Credited,
            "NotToBeCredited", NotToBeCredited,
            "NotValidated", NotValidated,
            "ContractorInvoiceDone", ContractorInvoiceDone,
            "PackageAlertMessageExists", PackageAlertMessageExists,
            "Dispatched", Dispatched,
            "TimeFailureOnly", TimeFailureOnly,
            "ScheduledTemplate", ScheduledTemplate,
            "ExternalCreditDone", ExternalCreditDone,
            "ExternalCreditNumber", ExternalCreditNumber.Replace('*', '%'),
            "ExternalCreditDate", ExternalCreditDate,
            "ContractorInvoiceNo", ContractorInvoiceNo,
            "InvoiceNumber", InvoiceNumber.Replace('*', '%'),
            "DateMode", DatePeriod,
            "PeriodOption", PeriodOption,
            "MinimumPrice", MinimumPrice,
            "MaximumPrice", MaximumPrice,
            "ScanComment", ScanComment.Replace('*', '%'),
            "ScanDateEarliest", ScanDateEarliest,
            "ScanDateLatest", ScanDateLatest,
            "SimpleResult", true,
            "LCA_ReferenceId", LCA_ReferenceId
        );

        // The mode must match the one sent above, because it decides whether the second table is
        // read as shipment details, price-item details or not at all.
        return LoadSearchResultModelsFromDataSet(ds, OrderMode);
    }

    /// <summary>
    /// Fetches results for a known set of (office, id) pairs rather than by filters, sharing the
    /// model-building path with the filter search.
    /// </summary>
    [MethodAccess(AOB_AccessObject.ORC, ACL_AccessLevel.A)]
    [MethodAccess(AOB_AccessObject.ORC_BILL_DELIV, ACL_AccessLevel.A)]
    public List<OrderCheckSearchResult> GetModelsFromListOfIds(int OFF_Id, List<OfficeIdAndId> ids, OCY_OrderCheckType orderMode, int OCS_Id)
    {
        // Two int columns, office id first, filled for the OfficeIdAndId table-type parameter
        // below; duplicate pairs are kept, and an empty list still sends an empty table.
        DataTable OfficeIdAndIdTable = new DataTable();
        OfficeIdAndIdTable.Columns.Add("OFF_Id", typeof(int));
        OfficeIdAndIdTable.Columns.Add("XXX_Id", typeof(int));

        foreach (OfficeIdAndId idToGet in ids)
        {
            OfficeIdAndIdTable.Rows.Add(idToGet.OFF_Id, idToGet.Id);
        }

        DataSet ds = _databaseAccess.ExecuteDataSet("k2_orc_get_orders_common_output",
            "OFF_Id", OFF_Id,
            "OCS_Id", OCS_Id,
            "OfficeIdAndIds=tabletype:OfficeIdAndId", OfficeIdAndIdTable
        );

        return LoadSearchResultModelsFromDataSet(ds, orderMode);
    }

    /// <summary>
    /// Builds the result list in three passes over the DataSet. Table 0 gives one model per row,
    /// and the first model seen for each (OFF_Id, DEL_Id) becomes the main item that detail rows
    /// attach to; later rows with the same key are still listed but not indexed. Table 1 is read
    /// only in DEL, SHI or PIT mode, and finally every table is checked for an ExtraData column.
    /// Each key lookup throws KeyNotFoundException if a row names a delivery that is absent from
    /// table 0.
    /// </summary>
    private static List<OrderCheckSearchResult> LoadSearchResultModelsFromDataSet(DataSet ds, OCY_OrderCheckType orderMode)
    {
        List<OrderCheckSearchResult> modelsToReturn = new List<OrderCheckSearchResult>();
        Dictionary<(int OFF_Id, int DEL_Id), OrderCheckSearchResult> orderCheckSearchResultsWithMainId = new Dictionary<(int OFF_Id, int DEL_Id), OrderCheckSearchResult>(); // We need to store this to be able to set the inherited shipment details from the main item

        foreach (DataRow dr in ds.Tables[0].Rows)
        {
            OrderCheckSearchResult ocsr = new OrderCheckSearchResult();
            ocsr.Load(dr);

            modelsToReturn.Add(ocsr);

            if (!orderCheckSearchResultsWithMainId.ContainsKey((ocsr.OFF_Id, ocsr.DEL_Id)))
            {
                orderCheckSearchResultsWithMainId.Add((ocsr.OFF_Id, ocsr.DEL_Id), ocsr);
            }
        }

        // For each detail row: if the main item already has a SHI_Id, a clone takes this row's
        // shipment details and is appended as an extra result; otherwise the details load into the
        // main item itself. SHI_Id is read afresh for every row. Example: a main item with SHI_Id
        // 5 and two detail rows yields three results for that delivery.
        if (orderMode == OCY_OrderCheckType.DEL || orderMode == OCY_OrderCheckType.SHI)
        {
            foreach (DataRow dr in ds.Tables[1].Rows)
            {
                OrderCheckSearchResult ocsrMain = orderCheckSearchResultsWithMainId[((int)dr["OFF_Id"], (int)dr["DEL_Id"])];
                
                if (ocsrMain.SHI_Id.HasValue)
                {
                    OrderCheckSearchResult ocsrNew = ocsrMain.Clone<OrderCheckSearchResult>();
                    ocsrNew.LoadShipmentDetails(dr);
                    modelsToReturn.Add(ocsrNew);
                }
                else
                {
                    ocsrMain.LoadShipmentDetails(dr);
                }

                // DEL mode zeroes the main item's DEL_CNT_Id on every detail row, after that row's
                // clone or load; SHI mode leaves it unchanged.
                if (orderMode == OCY_OrderCheckType.DEL)
                {
                    ocsrMain.DEL_CNT_Id = 0;
                }
            }
        }
        else if (orderMode == OCY_OrderCheckType.PIT)
        {
            foreach (DataRow dr in ds.Tables[1].Rows)
            {
                OrderCheckSearchResult ocsrMain = orderCheckSearchResultsWithMainId[((int)dr["OFF_Id"], (int)dr["DEL_Id"])];

                if (ocsrMain.PIT_Id.HasValue)
                {
                    OrderCheckSearchResult ocsrNew = ocsrMain.Clone<OrderCheckSearchResult>();
                    ocsrNew.LoadPriceItemDetails(dr);
                    modelsToReturn.Add(ocsrNew);
                }
                else
                {
                    ocsrMain.LoadPriceItemDetails(dr);
                }
            }
        }

        // Check if any other loading is needed
        foreach (DataTable dt in ds.Tables)
        {
            // Attachment Output Info
            if (dt.Columns.Contains("ExtraData"))
            {
                // Rows whose ExtraData is "AttachmentOutput" add their FFT_Id to the main item's
                // AttachmentFileTypeIds, one Add per row. A DBNull ExtraData becomes an empty
                // string through ToString and is skipped.
                foreach (DataRow dr in dt.Rows)
                {
                    OrderCheckSearchResult ocsrMain = orderCheckSearchResultsWithMainId[((int)dr["OFF_Id"], (int)dr["DEL_Id"])];
                    string extraData = dr["ExtraData"].ToString();

                    if (extraData == "AttachmentOutput")
                    {
                        // Add the FFT_Id to the list of AttachmentFileTypeIds for the main OrderCheckSearchResult
                        ocsrMain.AttachmentFileTypeIds.Add((int)dr["FFT_Id"]);
                    }
                }
            }
        }

        return modelsToReturn;
    }

    /// <summary>
    /// Returns, for each freight bill that matched, the delivery ids (as strings) that carry it;
    /// bills with no match are absent. An empty input returns an empty dictionary without calling
    /// the database.
    /// </summary>
    [MethodAccess(AOB_AccessObject.ORC, ACL_AccessLevel.A)]
    [MethodAccess(AOB_AccessObject.ORC_BILL_DELIV, ACL_AccessLevel.A)]
    public Dictionary<string, HashSet<string>> FreightBillExists(int OFF_Id, List<string> FreightBills)
    {
        Dictionary<string, HashSet<string>> resultDictionary = new Dictionary<string, HashSet<string>>();

        if (FreightBills.Count == 0)
        {
            return resultDictionary;
        }

        DataTable dt = new DataTable();
        dt.Columns.Add("FreightBill", typeof(string));

        foreach (string f in FreightBills)
        {
            dt.Rows.Add(f);
        }

        DataSet ds = _databaseAccess.ExecuteDataSet("k2_orc_freight_bill_exists",
            "OFF_Id", OFF_Id,
            "FreightBills=tabletype:String", dt
        );

        // Keys come from the DEL_FreightBill column and compare exactly (ordinal), and the HashSet
        // drops repeated ids. Example: rows ("FB1", 10), ("FB1", 11), ("FB2", 10) give {FB1:
        // {"10", "11"}, FB2: {"10"}}.
        foreach (DataRow dr in ds.Tables[0].Rows)
        {
            string freightBill = (string)dr["DEL_FreightBill"];
            int delId = (int)dr["DEL_Id"];

            if (!resultDictionary.TryGetValue(freightBill, out HashSet<string>? value))
            {
                value = new HashSet<string>();
                resultDictionary[freightBill] = value;
            }

            value.Add(delId.ToString());
        }

        return resultDictionary;
    }

    /// <summary>
    /// A single update call; the bool is what ExecuteNonQuery reports.
    /// </summary>
    [MethodAccess(AOB_AccessObject.ORC, ACL_AccessLevel.A)]
    [MethodAccess(AOB_AccessObject.ORC_BILL_DELIV, ACL_AccessLevel.A)]
    public bool SetShipmentDoNotAutoConsign(int OFF_Id, int SHI_Id)
    {
        return _databaseAccess.ExecuteNonQuery("k2_orc_set_shipment_do_not_auto_consign",
            "OFF_Id", OFF_Id,
            "SHI_Id", SHI_Id);
    }
}
