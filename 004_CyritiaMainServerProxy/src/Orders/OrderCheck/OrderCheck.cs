/*
 * Relays four kinds of call to the injected ICallerBase: order check searches, lookups by a list
 * of ids, freight bill existence checks and a shipment flag update. Each makes one RestCall<T>
 * with a route under "/OrdersOrderCheckOrderCheck/", a parameter object and null as the last
 * argument. Nothing is cached or filtered here: lists, nullable filters and strings go into the
 * parameter object as received, and RestCall's typed result is returned directly. Any handling of
 * empty or null values therefore happens beyond this class.
 */
using Cyritia.Main.Api.Model.Parameters.Orders.OrderCheck;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Orders.OrderCheck;

namespace Cyritia.Main.ServerProxy.Orders.OrderCheck;

public class OrderCheck : IOrderCheck
{
    /// <summary>
    /// The only dependency; assigned in the constructor and read by every method.
    /// </summary>
    private readonly ICallerBase _callerBase;
    public OrderCheck(ICallerBase callerBase)
    {
        _callerBase = callerBase;
    }
    /// <summary>
    /// Takes one argument per filter and copies each into the property of the same name on
    /// OrderCheckGetAllSimpleResultParameter. The nullable lists and the nullable bools, dates and
    /// prices are passed on as null when the caller gives null; no empty list or default is
    /// substituted here. To add a filter, add it to the interface signature, this parameter list,
    /// the initializer below and the parameter type together; otherwise the value never leaves this
    /// method.
    /// </summary>
    public System.Collections.Generic.List<OrderCheckSearchResult> GetAllSimpleResult(int OFF_Id, int OCS_Id, OCY_OrderCheckType OrderMode, int DEL_Id, System.Collections.Generic.List<int>? EMP_Ids, System.Collections.Generic.List<int>? VHC_Ids, System.Collections.Generic.List<int>? VHC_Ids_Trailer, System.Collections.Generic.List<int>? SCO_Ids, System.Collections.Generic.List<int>? SUP_Ids, System.Collections.Generic.List<int>? USR_Ids, System.Collections.Generic.List<int>? DEL_STS_Ids, System.Collections.Generic.List<int>? DCT_Ids, System.Collections.Generic.List<int>? CON_Ids, System.Collections.Generic.List<int>? TRA_Ids, System.Collections.Generic.List<int>? CNT_Ids, System.Collections.Generic.List<int>? OCT_Ids, System.Collections.Generic.List<int>? REG_Ids, System.Collections.Generic.List<int>? PST_Ids, System.Collections.Generic.List<int>? PVT_Ids, int CUS_Id, System.Collections.Generic.List<int>? CPR_Ids, System.Collections.Generic.List<int>? HUB_Ids_From, System.Collections.Generic.List<int>? HUB_Ids_To, System.Collections.Generic.List<int>? HUB_Ids, System.Collections.Generic.List<int>? STY_Ids, System.Collections.Generic.List<int>? DEO_Ids, System.Collections.Generic.List<int>? FFT_Ids, System.Collections.Generic.List<int>? FFT_Ids_Missing, System.Collections.Generic.List<int>? DAT_Ids, System.Collections.Generic.List<int>? DAE_Ids, System.Collections.Generic.List<int>? DAR_Ids, System.Collections.Generic.List<int>? APA_Ids, System.Collections.Generic.List<int>? PSY_Ids, System.Collections.Generic.List<int>? HUB_Ids_Scan, int PeriodOption, string CustomerCode, string CustomerName, string FreightBill, string PackageId, string SenderReference, string ReceiverReference, string ProjectNumber, string PriceItemCode, string Sender, string CityFrom, string Receiver, string CityTo, string ExtraId1, string ExtraId2, string ExtraId3, string ExtraId4, string ExtraId5, System.DateTime DateFrom, System.DateTime DateTo, bool ReadyForInvoicing, bool NotReadyForInvoicing, bool Invoiced, bool NotToBeInvoiced, bool ReadyForCrediting, bool NotReadyForCrediting, bool Credited, bool NotToBeCredited, bool NotValidated, bool ContractorInvoiceDone, bool? PackageAlertMessageExists, bool Dispatched, bool TimeFailureOnly, bool ScheduledTemplate, bool? ExternalCreditDone, string ExternalCreditNumber, NodaTime.LocalDate? ExternalCreditDate, string ContractorInvoiceNo, string InvoiceNumber, int DatePeriod, decimal? MinimumPrice, decimal? MaximumPrice, string ScanComment, NodaTime.LocalDate? ScanDateEarliest, NodaTime.LocalDate? ScanDateLatest, string LCA_ReferenceId)
    {
        // A property left out of this initializer would reach RestCall with whatever default the
        // parameter type gives it, so the initializer must name every argument.
        return _callerBase.RestCall<System.Collections.Generic.List<OrderCheckSearchResult>>("/OrdersOrderCheckOrderCheck/GetAllSimpleResult/", new OrderCheckGetAllSimpleResultParameter(){OFF_Id = OFF_Id, OCS_Id = OCS_Id, OrderMode = OrderMode, DEL_Id = DEL_Id, EMP_Ids = EMP_Ids, VHC_Ids = VHC_Ids, VHC_Ids_Trailer = VHC_Ids_Trailer, SCO_Ids = SCO_Ids, SUP_Ids = SUP_Ids, USR_Ids = USR_Ids, DEL_STS_Ids = DEL_STS_Ids, DCT_Ids = DCT_Ids, CON_Ids = CON_Ids, TRA_Ids = TRA_Ids, CNT_Ids = CNT_Ids, OCT_Ids = OCT_Ids, REG_Ids = REG_Ids, PST_Ids = PST_Ids, PVT_Ids = PVT_Ids, CUS_Id = CUS_Id, CPR_Ids = CPR_Ids, HUB_Ids_From = HUB_Ids_From, HUB_Ids_To = HUB_Ids_To, HUB_Ids = HUB_Ids, STY_Ids = STY_Ids, DEO_Ids = DEO_Ids, FFT_Ids = FFT_Ids, FFT_Ids_Missing = FFT_Ids_Missing, DAT_Ids = DAT_Ids, DAE_Ids = DAE_Ids, DAR_Ids = DAR_Ids, APA_Ids = APA_Ids, PSY_Ids = PSY_Ids, HUB_Ids_Scan = HUB_Ids_Scan, PeriodOption = PeriodOption, CustomerCode = CustomerCode, CustomerName = CustomerName, FreightBill = FreightBill, PackageId = PackageId, SenderReference = SenderReference, ReceiverReference = ReceiverReference, ProjectNumber = ProjectNumber, PriceItemCode = PriceItemCode, Sender = Sender, CityFrom = CityFrom, Receiver = Receiver, CityTo = CityTo, ExtraId1 = ExtraId1, ExtraId2 = ExtraId2, ExtraId3 = ExtraId3, ExtraId4 = ExtraId4, ExtraId5 = ExtraId5, DateFrom = DateFrom, DateTo = DateTo, ReadyForInvoicing = ReadyForInvoicing, NotReadyForInvoicing = NotReadyForInvoicing, Invoiced = Invoiced, NotToBeInvoiced = NotToBeInvoiced, ReadyForCrediting = ReadyForCrediting, NotReadyForCrediting = NotReadyForCrediting, Credited = Credited, NotToBeCredited = NotToBeCredited, NotValidated = NotValidated, ContractorInvoiceDone = ContractorInvoiceDone, PackageAlertMessageExists = PackageAlertMessageExists, Dispatched = Dispatched, TimeFailureOnly = TimeFailureOnly, ScheduledTemplate = ScheduledTemplate, ExternalCreditDone = ExternalCreditDone, ExternalCreditNumber = ExternalCreditNumber, ExternalCreditDate = ExternalCreditDate, ContractorInvoiceNo = ContractorInvoiceNo, InvoiceNumber = InvoiceNumber, DatePeriod = DatePeriod, MinimumPrice = MinimumPrice, MaximumPrice = MaximumPrice, ScanComment = ScanComment, ScanDateEarliest = ScanDateEarliest, ScanDateLatest = ScanDateLatest, LCA_ReferenceId = LCA_ReferenceId}, null);
    }
    /// <summary>
    /// ids is a list of OfficeIdAndId values; the lower-case names ids and orderMode are kept as
    /// they are in the parameter object.
    /// </summary>
    public System.Collections.Generic.List<OrderCheckSearchResult> GetModelsFromListOfIds(int OFF_Id, System.Collections.Generic.List<OfficeIdAndId> ids, OCY_OrderCheckType orderMode, int OCS_Id)
    {
        return _callerBase.RestCall<System.Collections.Generic.List<OrderCheckSearchResult>>("/OrdersOrderCheckOrderCheck/GetModelsFromListOfIds/", new OrderCheckGetModelsFromListOfIdsParameter(){OFF_Id = OFF_Id, ids = ids, orderMode = orderMode, OCS_Id = OCS_Id}, null);
    }
    /// <summary>
    /// The dictionary of string keys to string sets is returned exactly as RestCall gives it;
    /// nothing here interprets missing keys or empty sets.
    /// </summary>
    public System.Collections.Generic.Dictionary<string, System.Collections.Generic.HashSet<string>> FreightBillExists(int OFF_Id, System.Collections.Generic.List<string> FreightBills)
    {
        return _callerBase.RestCall<System.Collections.Generic.Dictionary<string, System.Collections.Generic.HashSet<string>>>("/OrdersOrderCheckOrderCheck/FreightBillExists/", new OrderCheckFreightBillExistsParameter(){OFF_Id = OFF_Id, FreightBills = FreightBills}, null);
    }
    /// <summary>
    /// Sends only OFF_Id and SHI_Id and returns RestCall's bool without interpreting it.
    /// </summary>
    public bool SetShipmentDoNotAutoConsign(int OFF_Id, int SHI_Id)
    {
        return _callerBase.RestCall<bool>("/OrdersOrderCheckOrderCheck/SetShipmentDoNotAutoConsign/", new OrderCheckSetShipmentDoNotAutoConsignParameter(){OFF_Id = OFF_Id, SHI_Id = SHI_Id}, null);
    }
}
