/*
 * Declares sales-ledger export handling: checking and creating an export, reading its header, base
 * data, summaries and transactions by SLE_Id, listing exports per REG_Id, and loading or saving a
 * SalesLedgerExportTransform.
 */
using System.Data;
using NodaTime;
using Cyritia.Main.Model;

namespace Cyritia.Main.ServerProxy.Interfaces.Economy {
	public interface ISalesLedgerExport {
		bool BeginTransaction();
		bool CommitTransaction();
		void RollbackTransaction();
		DataSet GetExportHeader(int OFF_Id, int SLE_Id);
		DataSet GetExports(int OFF_Id, int REG_Id);
		DataSet GetExportBaseData(int OFF_Id, int SLE_Id);
		DataSet GetExportSummary(int OFF_Id, int SLE_Id);
		DataSet GetExportTransactions(int OFF_Id, int SLE_Id);
		DataSet GetExportSummaryPerDay(int OFF_Id, int SLE_Id);
		DataSet GetExportSummaryPerMonth(int OFF_Id, int SLE_Id);
		DataSet GetExportsNetvisor(int OFF_Id, int SLE_Id);
		/// <summary>
		/// SLE_UntilDate is a NodaTime LocalDate with no time part; the int result has the same
		/// type as the SLE_Id taken by the readers above.
		/// </summary>
		int CreateExport(int OFF_Id, int SLE_REG_Id, int SLE_USR_Id, bool SLE_Invoices, bool SLE_Payments, bool SLE_CreditNotes, LocalDate SLE_UntilDate);
		/// <summary>
		/// Takes exactly CreateExport's parameters but returns a bool, so the same arguments can be
		/// checked before CreateExport is called.
		/// </summary>
		bool CheckCreateExport(int OFF_Id, int SLE_REG_Id, int SLE_USR_Id, bool SLE_Invoices, bool SLE_Payments, bool SLE_CreditNotes, LocalDate SLE_UntilDate);
		DataSet GetRegions(int OFF_Id);
		SalesLedgerExportTransform GetExportTransform(int OFF_Id, int STR_Id);
		DataSet GetCreditNoteAdditions(int OFF_Id, int SBI_Id);
		void Save(SalesLedgerExportTransform mod);
	}
}
