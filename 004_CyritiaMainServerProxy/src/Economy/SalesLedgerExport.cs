/*
 * Forwards sales ledger export requests to a remote service. Each method copies its arguments into
 * a matching parameter object and passes it to the injected ICallerBase with the path
 * /EconomySalesLedgerExport/<method name>/. The caller is the only state the class keeps, so its
 * methods can be called in any order. Lookups return an untyped DataSet or a transform model,
 * CreateExport returns an Int32, and Save drops its result.
 */
using Cyritia.Main.Api.Model.Parameters.Economy;
using Cyritia.Main.Server.Interfaces.Economy;
using System;
using System.Data;

namespace Cyritia.Main.ServerProxy.Economy
{
	public class SalesLedgerExport : ISalesLedgerExport
	{
		/// <summary>
		/// Set once in the constructor and used by every method. If a null caller is passed in,
		/// nothing fails until the first method call, which throws a NullReferenceException.
		/// </summary>
		private readonly ICallerBase _callerBase;

		public SalesLedgerExport(ICallerBase callerBase)
		{
			_callerBase = callerBase;
		}

		public DataSet GetExportHeader(Int32 OFF_Id, Int32 SLE_Id)
		{
			return _callerBase.RestCall<DataSet>("/EconomySalesLedgerExport/GetExportHeader/", new SalesLedgerExportGetExportHeaderParameter() { OFF_Id = OFF_Id, SLE_Id = SLE_Id }, null);
		}
		/// <summary>
		/// This is the one lookup keyed by OFF_Id and REG_Id instead of an SLE_Id. Both values are
		/// copied unchanged into SalesLedgerExportGetExportsParameter.
		/// </summary>
		public DataSet GetExports(Int32 OFF_Id, Int32 REG_Id)
		{
			return _callerBase.RestCall<DataSet>("/EconomySalesLedgerExport/GetExports/", new SalesLedgerExportGetExportsParameter() { OFF_Id = OFF_Id, REG_Id = REG_Id }, null);
		}
		public DataSet GetExportBaseData(Int32 OFF_Id, Int32 SLE_Id)
		{
			return _callerBase.RestCall<DataSet>("/EconomySalesLedgerExport/GetExportBaseData/", new SalesLedgerExportGetExportBaseDataParameter() { OFF_Id = OFF_Id, SLE_Id = SLE_Id }, null);
		}
		public DataSet GetExportSummary(Int32 OFF_Id, Int32 SLE_Id)
		{
			return _callerBase.RestCall<DataSet>("/EconomySalesLedgerExport/GetExportSummary/", new SalesLedgerExportGetExportSummaryParameter() { OFF_Id = OFF_Id, SLE_Id = SLE_Id }, null);
		}
		public DataSet GetExportTransactions(Int32 OFF_Id, Int32 SLE_Id)
		{
			return _callerBase.RestCall<DataSet>("/EconomySalesLedgerExport/GetExportTransactions/", new SalesLedgerExportGetExportTransactionsParameter() { OFF_Id = OFF_Id, SLE_Id = SLE_Id }, null);
		}
		public DataSet GetExportSummaryPerDay(Int32 OFF_Id, Int32 SLE_Id)
		{
			return _callerBase.RestCall<DataSet>("/EconomySalesLedgerExport/GetExportSummaryPerDay/", new SalesLedgerExportGetExportSummaryPerDayParameter() { OFF_Id = OFF_Id, SLE_Id = SLE_Id }, null);
		}
		public DataSet GetExportSummaryPerMonth(Int32 OFF_Id, Int32 SLE_Id)
		{
			return _callerBase.RestCall<DataSet>("/EconomySalesLedgerExport/GetExportSummaryPerMonth/", new SalesLedgerExportGetExportSummaryPerMonthParameter() { OFF_Id = OFF_Id, SLE_Id = SLE_Id }, null);
		}
		public DataSet GetExportsNetvisor(Int32 OFF_Id, Int32 SLE_Id)
		{
			return _callerBase.RestCall<DataSet>("/EconomySalesLedgerExport/GetExportsNetvisor/", new SalesLedgerExportGetExportsNetvisorParameter() { OFF_Id = OFF_Id, SLE_Id = SLE_Id }, null);
		}
		/// <summary>
		/// SLE_UntilDate is a NodaTime LocalDate, a date with no time of day or zone, while the
		/// other files in this namespace pass DateTime values. All seven arguments are copied one
		/// to one into properties of the same names.
		/// </summary>
		public Int32 CreateExport(Int32 OFF_Id, Int32 SLE_REG_Id, Int32 SLE_USR_Id, Boolean SLE_Invoices, Boolean SLE_Payments, Boolean SLE_CreditNotes, NodaTime.LocalDate SLE_UntilDate)
		{
			return _callerBase.RestCall<Int32>("/EconomySalesLedgerExport/CreateExport/", new SalesLedgerExportCreateExportParameter() { OFF_Id = OFF_Id, SLE_REG_Id = SLE_REG_Id, SLE_USR_Id = SLE_USR_Id, SLE_Invoices = SLE_Invoices, SLE_Payments = SLE_Payments, SLE_CreditNotes = SLE_CreditNotes, SLE_UntilDate = SLE_UntilDate }, null);
		}
		/// <summary>
		/// Sends the same seven values, in the same parameter layout as CreateExport, but to the
		/// CheckCreateExport path, and returns the service's Boolean.
		/// </summary>
		public Boolean CheckCreateExport(Int32 OFF_Id, Int32 SLE_REG_Id, Int32 SLE_USR_Id, Boolean SLE_Invoices, Boolean SLE_Payments, Boolean SLE_CreditNotes, NodaTime.LocalDate SLE_UntilDate)
		{
			return _callerBase.RestCall<Boolean>("/EconomySalesLedgerExport/CheckCreateExport/", new SalesLedgerExportCheckCreateExportParameter() { OFF_Id = OFF_Id, SLE_REG_Id = SLE_REG_Id, SLE_USR_Id = SLE_USR_Id, SLE_Invoices = SLE_Invoices, SLE_Payments = SLE_Payments, SLE_CreditNotes = SLE_CreditNotes, SLE_UntilDate = SLE_UntilDate }, null);
		}
		/// <summary>
		/// Keyed by STR_Id rather than SLE_Id. It returns the same transform model type that Save
		/// sends back.
		/// </summary>
		public Model.SalesLedgerExportTransform GetExportTransform(Int32 OFF_Id, Int32 STR_Id)
		{
			return _callerBase.RestCall<Model.SalesLedgerExportTransform>("/EconomySalesLedgerExport/GetExportTransform/", new SalesLedgerExportGetExportTransformParameter() { OFF_Id = OFF_Id, STR_Id = STR_Id }, null);
		}
		/// <summary>
		/// NoResult only fills RestCall's type argument; the value RestCall returns is discarded.
		/// </summary>
		public void Save(Model.SalesLedgerExportTransform mod)
		{
			_callerBase.RestCall<Cyritia.Main.Api.Model.Models.NoResult>("/EconomySalesLedgerExport/Save/", new SalesLedgerExportSaveParameter() { mod = mod }, null);
		}
	}
}
