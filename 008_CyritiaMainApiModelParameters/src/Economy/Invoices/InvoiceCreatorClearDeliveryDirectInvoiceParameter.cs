/*
 * Carries only OFF_Id, with no DEL_Id or other value beside it.
 */
using System.Text.Json.Serialization;

namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices
{
	public class InvoiceCreatorClearDeliveryDirectInvoiceParameter
	{
		public int OFF_Id { get; set; }
	}
}
