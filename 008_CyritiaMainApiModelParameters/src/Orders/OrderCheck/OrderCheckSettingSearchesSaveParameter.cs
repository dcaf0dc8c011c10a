/*
 * Holds OFF_Id plus OSS_-prefixed fields that echo many filters of the simple-result parameter:
 * price bounds, free-text fields, external credit details, scan dates and state flags. It carries
 * no id lists; OSS_OCS_Id and OSS_CUS_Id are single ints. A few members have no counterpart there,
 * such as OSS_OrderNumber and OSS_ExternalPriceItemId.
 */
using NodaTime;

namespace Cyritia.Main.Api.Model.Parameters.Orders.OrderCheck;

public class OrderCheckSettingSearchesSaveParameter
{
	public int OFF_Id { get; set; }

	/// <summary>
	/// OSS_DateMode and OSS_PeriodOption are plain ints; no named values are declared for them
	/// here.
	/// </summary>
	public int OSS_OCS_Id { get; set; }
	public int OSS_CUS_Id { get; set; }
	public int OSS_DateMode { get; set; }
	public int OSS_PeriodOption { get; set; }
	public decimal? OSS_MinimumPrice { get; set; }
	public decimal? OSS_MaximumPrice { get; set; }

	public string OSS_Name { get; set; }
	public string OSS_CustomerCode { get; set; }
	public string OSS_CustomerName { get; set; }
	/// <summary>
	/// OSS_OrderNumber has no matching text filter in the simple-result parameter.
	/// </summary>
	public string OSS_OrderNumber { get; set; }
	public string OSS_FreightBillNumber { get; set; }
	public string OSS_PackageId { get; set; }
	public string OSS_SenderReference { get; set; }
	public string OSS_ReceiverReference { get; set; }
	public string OSS_ProjectNumber { get; set; }
	public string OSS_PriceItemCode { get; set; }
	public string OSS_Sender { get; set; }
	public string OSS_CityFrom { get; set; }
	public string OSS_Receiver { get; set; }
	public string OSS_CityTo { get; set; }
	public string OSS_ExtraId1 { get; set; }
	public string OSS_ExtraId2 { get; set; }
	public string OSS_ExtraId3 { get; set; }
	public string OSS_ExtraId4 { get; set; }
	public string OSS_ExtraId5 { get; set; }
	public string OSS_InvoiceNumber { get; set; }

	public string OSS_ExternalCreditNumber { get; set; }
	public LocalDate? OSS_ExternalCreditDate { get; set; }
	public bool? OSS_ExternalCreditDone { get; set; }
	/// <summary>
	/// OSS_ExternalPriceItemId is another string with no counterpart in the simple-result
	/// parameter.
	/// </summary>
	public string OSS_ExternalPriceItemId { get; set; }

	public bool OSS_Invoiced { get; set; }
	public bool OSS_ReadyForInvoicing { get; set; }
	public bool OSS_NotReadyForInvoicing { get; set; }
	public bool OSS_NotToBeInvoiced { get; set; }
	public bool OSS_Credited { get; set; }
	public bool OSS_ReadyForCrediting { get; set; }
	public bool OSS_NotReadyForCrediting { get; set; }
	public bool OSS_NotToBeCredited { get; set; }
	/// <summary>
	/// OSS_CreditingOnly is bool?, so unlike the plain flags around it, null is distinct from
	/// false.
	/// </summary>
	public bool? OSS_CreditingOnly { get; set; }
	public bool OSS_NotValidated { get; set; }
	public bool OSS_ContractorInvoiceDone { get; set; }
	public bool OSS_Dispatched { get; set; }
	public bool OSS_TimeFailureOnly { get; set; }
	public bool OSS_ScheduledTemplate { get; set; }
	public string OSS_ScanComment { get; set; }
	public LocalDate? OSS_ScanDateEarliest { get; set; }
	public LocalDate? OSS_ScanDateLatest { get; set; }
}
