/*
 * Holds the filters of one invoice search: two ids, a SearchModes value, a SearchKey, a DateTime
 * range and two flags, with SearchModes resolved through the imports, including the static import
 * of Invoice.
 */
using Cyritia.Main.Model.Economy.Invoices;
using Cyritia.Main.Utility;
using System;
using System.Text.Json.Serialization;
using static Cyritia.Main.Model.Economy.Invoices.Invoice;

namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices
{
	public class InvoiceSearchInvoicesNewParameter
	{
		public int OFF_Id { get; set; }
		public int REG_Id { get; set; }
		public SearchModes SearchMode { get; set; }
		/// <summary>
		/// SearchKey is a string and is null, not empty, when the caller leaves it out.
		/// </summary>
		public string SearchKey { get; set; }
		public DateTime DateFrom { get; set; }
		public DateTime DateTo { get; set; }
		/// <summary>
		/// OpenOnly and UnpaidOnly are separate flags, and each is false when omitted.
		/// </summary>
		public bool OpenOnly { get; set; }
		public bool UnpaidOnly { get; set; }
	}
}
