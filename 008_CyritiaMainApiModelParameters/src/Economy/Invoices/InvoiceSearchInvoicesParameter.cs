/*
 * Declares the same eight members, with the same names and types, as
 * InvoiceSearchInvoicesNewParameter, so the same filter values fit either class.
 */
using Cyritia.Main.Model.Economy.Invoices;
using Cyritia.Main.Utility;
using System;
using System.Text.Json.Serialization;
using static Cyritia.Main.Model.Economy.Invoices.Invoice;

namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices
{
	public class InvoiceSearchInvoicesParameter
	{
		public int OFF_Id { get; set; }
		public int REG_Id { get; set; }
		public SearchModes SearchMode { get; set; }
		public string SearchKey { get; set; }
		public DateTime DateFrom { get; set; }
		public DateTime DateTo { get; set; }
		public bool OpenOnly { get; set; }
		public bool UnpaidOnly { get; set; }
	}
}
