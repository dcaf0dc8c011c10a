/*
 * Pairs OFF_Id with DEL_Id, a single int rather than a list.
 */
using System.Text.Json.Serialization;

namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices
{
	public class InvoiceCreatorSetDeliveryDirectInvoiceParameter
	{
		public int OFF_Id { get; set; }
		public int DEL_Id { get; set; }
	}
}
