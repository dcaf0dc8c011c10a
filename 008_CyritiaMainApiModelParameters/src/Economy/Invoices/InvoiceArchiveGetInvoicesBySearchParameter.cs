/*
 * Holds OFF_Id, IPT_Id and a DateFrom to DateTo range as DateTime values, which also carry a time
 * of day.
 */
using System;
using System.Text.Json.Serialization;

namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices
{
	public class InvoiceArchiveGetInvoicesBySearchParameter
	{
		public int OFF_Id { get; set; }
		public int IPT_Id { get; set; }
		public DateTime DateFrom { get; set; }
		public DateTime DateTo { get; set; }
	}
}
