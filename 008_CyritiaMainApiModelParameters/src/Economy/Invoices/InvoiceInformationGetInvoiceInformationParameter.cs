/*
 * Pairs OFF_Id with INH_Id; either stays 0 when not supplied.
 */
using System.Text.Json.Serialization;

namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices
{
	public class InvoiceInformationGetInvoiceInformationParameter
	{
		public int OFF_Id { get; set; }
		public int INH_Id { get; set; }
	}
}
