/*
 * Declares storage for saved order check searches. Save persists a named set of search criteria
 * under OSS_OCS_Id and returns an int. GetSearch reads one back by OSS_Id as a DataSet, and Delete
 * removes it by the same id.
 */
using System.Data;
using NodaTime;

namespace Cyritia.Main.ServerProxy.Interfaces.Orders.OrderCheck {
	public interface IOrderCheckSettingSearches {
		bool BeginTransaction();
		bool CommitTransaction();
		void RollbackTransaction();

		DataSet GetSearch(int OFF_Id, int OSS_Id);

		/// <summary>
		/// The parameters mirror most scalar filters of IOrderCheck.GetAllSimpleResult by name,
		/// adding OSS_OrderNumber, OSS_ExternalPriceItemId and OSS_CreditingOnly. Id lists are
		/// absent here; the selections interface saves single ids linked through OST_OSS_Id.
		/// </summary>
		int Save(int OFF_Id, int OSS_OCS_Id, int OSS_CUS_Id, int OSS_DateMode, int OSS_PeriodOption, decimal? OSS_MinimumPrice, decimal? OSS_MaximumPrice, string OSS_Name, string OSS_CustomerCode, string OSS_CustomerName, string OSS_OrderNumber, string OSS_FreightBillNumber, string OSS_PackageId, string OSS_SenderReference, string OSS_ReceiverReference, string OSS_ProjectNumber, string OSS_PriceItemCode, string OSS_Sender, string OSS_CityFrom, string OSS_Receiver, string OSS_CityTo, string OSS_ExtraId1, string OSS_ExtraId2, string OSS_ExtraId3, string OSS_ExtraId4, string OSS_ExtraId5, string OSS_InvoiceNumber, string OSS_ExternalCreditNumber, LocalDate? OSS_ExternalCreditDate, bool? OSS_ExternalCreditDone, string OSS_ExternalPriceItemId, bool OSS_Invoiced, bool OSS_ReadyForInvoicing, bool OSS_NotReadyForInvoicing, bool OSS_NotToBeInvoiced, bool OSS_Credited, bool OSS_ReadyForCrediting, bool OSS_NotReadyForCrediting, bool OSS_NotToBeCredited, bool? OSS_CreditingOnly, bool OSS_NotValidated, bool OSS_ContractorInvoiceDone, bool OSS_Dispatched, bool OSS_TimeFailureOnly, bool OSS_ScheduledTemplate, string OSS_ScanComment, LocalDate? OSS_ScanDateEarliest, LocalDate? OSS_ScanDateLatest);

		bool Delete(int OFF_Id, int OSS_Id);
	}
}
