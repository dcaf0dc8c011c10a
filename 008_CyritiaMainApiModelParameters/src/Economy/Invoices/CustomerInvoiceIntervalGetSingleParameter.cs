/*
 * Pairs OFF_Id with CII_Id; nothing in this class validates either value.
 */
using System.Text.Json.Serialization;

namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices
{
	public class CustomerInvoiceIntervalGetSingleParameter
	{
		public int OFF_Id { get; set; }
		public int CII_Id { get; set; }
	}
}
