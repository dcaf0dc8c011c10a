/*
 * Pairs OFF_Id with CII_Id as plain settable input with no checks.
 */
using System.Text.Json.Serialization;

namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices
{
	public class CustomerInvoiceIntervalDeleteParameter
	{
		public int OFF_Id { get; set; }
		public int CII_Id { get; set; }
	}
}
