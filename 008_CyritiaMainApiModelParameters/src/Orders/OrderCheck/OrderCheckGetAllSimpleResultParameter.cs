/*
 * Filter set for an order-check query: OFF_Id, OCS_Id, OrderMode and DEL_Id, many List<int> id
 * filters, text fields, a date range, price bounds and state flags. Every member is a plain
 * auto-property with no validation, so the code that reads the object decides how empty or default
 * values are treated.
 */
using NodaTime;
using Cyritia.Main.Model.Tables;

namespace Cyritia.Main.Api.Model.Parameters.Orders.OrderCheck;

public class OrderCheckGetAllSimpleResultParameter
{
	public int OFF_Id { get; set; }
	public int OCS_Id { get; set; }
	public OCY_OrderCheckType OrderMode { get; set; }
	public int DEL_Id { get; set; }

	/// <summary>
	/// Each List&lt;int&gt; filter below starts as null, so a list the caller omits and a list sent
	/// empty are different values to the reader.
	/// </summary>
	public List<int> EMP_Ids { get; set; }
	public List<int> VHC_Ids { get; set; }
	public List<int> VHC_Ids_Trailer { get; set; }
	public List<int> SCO_Ids { get; set; }
	public List<int> SUP_Ids { get; set; }
	public List<int> USR_Ids { get; set; }
	public List<int> DEL_STS_Ids { get; set; }
	public List<int> DCT_Ids { get; set; }
	public List<int> CON_Ids { get; set; }
	public List<int> TRA_Ids { get; set; }
	public List<int> CNT_Ids { get; set; }
	public List<int> OCT_Ids { get; set; }
	public List<int> REG_Ids { get; set; }
	public List<int> PST_Ids { get; set; }
	public List<int> PVT_Ids { get; set; }
	public int CUS_Id { get; set; }

	public List<int> CPR_Ids { get; set; }

	/// <summary>
	/// Three HUB id lists are kept apart by suffix; HUB_Ids_Scan further down is a fourth,
	/// independent list.
	/// </summary>
	public List<int> HUB_Ids_From { get; set; }
	public List<int> HUB_Ids_To { get; set; }
	public List<int> HUB_Ids { get; set; }

	public List<int> STY_Ids { get; set; }
	public List<int> DEO_Ids { get; set; }
	public List<int> FFT_Ids { get; set; }
	/// <summary>
	/// FFT_Ids_Missing is a separate list from FFT_Ids, so both can be filled at the same time.
	/// </summary>
	public List<int> FFT_Ids_Missing { get; set; }
	public List<int> DAT_Ids { get; set; }
	public List<int> DAE_Ids { get; set; }
	public List<int> DAR_Ids { get; set; }
	public List<int> APA_Ids { get; set; }
	public List<int> PSY_Ids { get; set; }
	public List<int> HUB_Ids_Scan { get; set; }


	public int PeriodOption { get; set; }
	public string CustomerCode { get; set; }
	public string CustomerName { get; set; }
	public string FreightBill { get; set; }
	public string PackageId { get; set; }
	public string SenderReference { get; set; }
	public string ReceiverReference { get; set; }
	public string ProjectNumber { get; set; }
	public string PriceItemCode { get; set; }
	public string Sender { get; set; }
	public string CityFrom { get; set; }
	public string Receiver { get; set; }
	public string CityTo { get; set; }
	public string ExtraId1 { get; set; }
	public string ExtraId2 { get; set; }
	public string ExtraId3 { get; set; }
	public string ExtraId4 { get; set; }
	public string ExtraId5 { get; set; }
	/// <summary>
	/// DateFrom and DateTo are plain DateTime, so an unset range is DateTime.MinValue at both ends.
	/// ScanDateEarliest and ScanDateLatest instead use NodaTime LocalDate?, which can be null.
	/// </summary>
	public DateTime DateFrom { get; set; }
	public DateTime DateTo { get; set; }
	/// <summary>
	/// Invoice and credit states come as separate bools, for example both Invoiced and
	/// NotToBeInvoiced. Each is independent and false by default.
	/// </summary>
	public bool ReadyForInvoicing { get; set; }
	public bool NotReadyForInvoicing { get; set; }
	public bool Invoiced { get; set; }
	public bool NotToBeInvoiced { get; set; }
	public bool ReadyForCrediting { get; set; }
	public bool NotReadyForCrediting { get; set; }
	public bool Credited { get; set; }
	public bool NotToBeCredited { get; set; }
	public bool NotValidated { get; set; }
	public bool ContractorInvoiceDone { get; set; }
	/// <summary>
	/// PackageAlertMessageExists and ExternalCreditDone are bool?, which gives three states (null,
	/// true, false) where the neighbouring flags have two.
	/// </summary>
	public bool? PackageAlertMessageExists { get; set; }
	public bool Dispatched { get; set; }
	public bool TimeFailureOnly { get; set; }
	public bool ScheduledTemplate { get; set; }
	public bool? ExternalCreditDone { get; set; }
	public string ExternalCreditNumber { get; set; }
	public LocalDate? ExternalCreditDate { get; set; }
	public string ContractorInvoiceNo { get; set; }
	public string InvoiceNumber { get; set; }
	public int DatePeriod { get; set; }
	/// <summary>
	/// The price bounds are decimal?; null leaves a bound unset, while 0 is a real value.
	/// </summary>
	public decimal? MinimumPrice { get; set; }
	public decimal? MaximumPrice { get; set; }
	public string ScanComment { get; set; }
	public LocalDate? ScanDateEarliest { get; set; }
	public LocalDate? ScanDateLatest { get; set; }
	public string LCA_ReferenceId { get; set; }
}
