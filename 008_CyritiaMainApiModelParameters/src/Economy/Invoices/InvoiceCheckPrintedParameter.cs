/*
 * Holds OFF_Id, INP_Id and INH_Id, three plain ints that are 0 when not supplied.
 */
using System.Text.Json.Serialization;

namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices
{
	public class InvoiceCheckPrintedParameter
	{
		public int OFF_Id { get; set; }
		public int INP_Id { get; set; }
        public int INH_Id { get; set; }
	}
}
