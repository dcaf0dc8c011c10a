/*
 * Declares the order check query contract. A search takes many filters (id lists, text fields,
 * invoicing and crediting flags, dates, prices and scan data) and returns OrderCheckSearchResult
 * rows. A second call builds the same result type from office-and-id pairs. Two helpers look up
 * freight bill numbers and mark a shipment. Begin, commit and rollback follow the same shape as
 * the other proxy interfaces.
 */
using System;
using System.Collections.Generic;
using NodaTime;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;

namespace Cyritia.Main.ServerProxy.Interfaces.Orders.OrderCheck {
	public interface IOrderCheck {
		/// <summary>
		/// Begins the transaction.
		/// </summary>
		bool BeginTransaction();
		/// <summary>
		/// Commits the transaction.
		/// </summary>
		bool CommitTransaction();
		/// <summary>
		/// Rollback the transaction.
		/// </summary>
		void RollbackTransaction();

		/// <summary>
		/// Only PackageAlertMessageExists, ExternalCreditDone, ExternalCreditDate, MinimumPrice,
		/// MaximumPrice, ScanDateEarliest and ScanDateLatest are nullable. Every other bool, int
		/// and list argument always carries a value. OrderMode and OCS_Id recur in
		/// GetModelsFromListOfIds.
		/// </summary>
		List<OrderCheckSearchResult> GetAllSimpleResult(int OFF_Id, int OCS_Id, OCY_OrderCheckType OrderMode, int DEL_Id, List<int> EMP_Ids, List<int> VHC_Ids, List<int> VHC_Ids_Trailer,
			List<int> SCO_Ids, List<int> SUP_Ids, List<int> USR_Ids, List<int> DEL_STS_Ids, List<int> DCT_Ids, List<int> CON_Ids, List<int> TRA_Ids, 
			List<int> CNT_Ids, List<int> REG_Ids, List<int> PST_Ids, List<int> PVT_Ids, int CUS_Id, int OCT_Id, List<int> CPR_Ids, List<int> HUB_Ids_From, List<int> HUB_Ids_To,
			List<int> HUB_Ids, List<int> STY_Ids, List<int> DEO_Ids, List<int> FFT_Ids, List<int> FFT_Ids_Missing, List<int> DAT_Ids, List<int> DAE_Ids, List<int> DAR_Ids, 
			List<int> APA_Ids, List<int> PSY_Ids, List<int> HUB_Ids_Scan, int PeriodOption, string CustomerCode, string CustomerName, string FreightBill, string PackageId,
			string SenderReference, string ReceiverReference, string ProjectNumber, string PriceItemCode, string Sender, string CityFrom, string Receiver, string CityTo, 
			string ExtraId1, string ExtraId2, string ExtraId3, string ExtraId4, string ExtraId5, DateTime DateFrom, DateTime DateTo, bool ReadyForInvoicing, bool NotReadyForInvoicing, 
			bool Invoiced, bool NotToBeInvoiced, bool ReadyForCrediting, bool NotReadyForCrediting, bool Credited, bool NotToBeCredited, bool NotValidated, bool ContractorInvoiceDone,
			bool? PackageAlertMessageExists, bool Dispatched, bool TimeFailureOnly, bool ScheduledTemplate, bool? ExternalCreditDone, string ExternalCreditNumber,
			LocalDate? ExternalCreditDate, string ContractorInvoiceNo, string InvoiceNumber, int DatePeriod, decimal? MinimumPrice, decimal? MaximumPrice, string ScanComment,
			LocalDate? ScanDateEarliest, LocalDate? ScanDateLatest);
		/// <summary>
		/// Returns the same result type as GetAllSimpleResult, but from explicit ids instead of
		/// filter criteria.
		/// </summary>
		List<OrderCheckSearchResult> GetModelsFromListOfIds(int OFF_Id, List<OfficeIdAndId> ids, OCY_OrderCheckType orderMode, int OCS_Id);
		/// <summary>
		/// Returns a dictionary from string to HashSet&lt;string&gt;, so each key carries a set of
		/// values with no duplicates.
		/// </summary>
		Dictionary<string, HashSet<string>> FreightBillExists(int OFF_Id, List<string> FreightBills);
		bool SetShipmentDoNotAutoConsign(int OFF_Id, int SHI_Id);
	}
}
