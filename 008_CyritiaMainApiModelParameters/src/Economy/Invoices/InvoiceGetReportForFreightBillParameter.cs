/*
 * Holds OFF_Id, INH_Id and a DEL_Ids list that is null, not empty, when omitted.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices
{
	public class InvoiceGetReportForFreightBillParameter
	{
		public int OFF_Id { get; set; }
		public int INH_Id { get; set; }
		public List<int> DEL_Ids { get; set; }
	}
}
