/*
 * Pairs OFF_Id with CII_Id; both are plain ints, 0 when not supplied.
 */
using System.Text.Json.Serialization;

namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices
{
	public class CustomerInvoiceIntervalCheckDeleteParameter
	{
		public int OFF_Id { get; set; }
		public int CII_Id { get; set; }
	}
}
