/*
 * Carries a dateFrom and dateTo pair together with 27 boolean include flags, the same flag names
 * as the bill-date and changed-date classes. Only storage is done here; nothing filters or
 * validates.
 */
using System;

namespace Cyritia.Main.Api.Model.Parameters.Statistics
{
	public class ApiQueryByInvoiceDateParameter
	{
		/// <summary>
		/// The range has no nullable ends and no ordering check, and an unset end reads as
		/// DateTime.MinValue.
		/// </summary>
		public DateTime dateFrom { get; set; }
		public DateTime dateTo { get; set; }
		/// <summary>
		/// All include flags default to false, so only flags set to true are on; leaving every one
		/// unset keeps all 27 off.
		/// </summary>
		public bool includeDeliveries { get; set; }
		public bool includeScans { get; set; }
		public bool includeAddresses { get; set; }
		public bool includeCustomers { get; set; }
		public bool includeDamages { get; set; }
		public bool includeInvoiceHeaders { get; set; }
		public bool includeInvoiceRows { get; set; }
		public bool includeDirectExpenses { get; set; }
		public bool includeDeliveryCorrections { get; set; }
		public bool includeLooseItemBalances { get; set; }
		public bool includeDeliveryProducts { get; set; }
		public bool includeEmployees { get; set; }
		public bool includePackages { get; set; }
		public bool includeAddServices { get; set; }
		public bool includePriceItems { get; set; }
		public bool includePods { get; set; }
		public bool includePriceRows { get; set; }
		public bool includeProducts { get; set; }
		public bool includePackageWeightCorrections { get; set; }
		public bool includeResourceCreditingUnits { get; set; }
		public bool includeSupplierBills { get; set; }
		public bool includeSubcontractors { get; set; }
		public bool includeShipments { get; set; }
		public bool includeSalesLedgerTransactionItems { get; set; }
		public bool includeSuppliers { get; set; }
		public bool includeVehicles { get; set; }
		public bool includeDeliveryLogs { get; set; }
	}
}
