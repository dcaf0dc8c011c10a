/*
 * Pairs OFF_Id with CII_Id and carries no other request data.
 */
using System.Text.Json.Serialization;

namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices
{
	public class CustomerInvoiceIntervalSetDefaultParameter
	{
		public int OFF_Id { get; set; }
		public int CII_Id { get; set; }
	}
}
