/*
 * Holds OFF_Id, INI_Id and INI_Active; an omitted INI_Active reads as false.
 */
using System.Text.Json.Serialization;

namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices
{
	public class InvoiceItemSetActiveParameter
	{
		public int OFF_Id { get; set; }
		public int INI_Id { get; set; }
		public bool INI_Active { get; set; }
	}
}
