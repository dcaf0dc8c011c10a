/*
 * Gathers every input of one invoice creation request: int ids, three LocalDates and a text,
 * option flags, correction fields and three lists of ids.
 */
using NodaTime;
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices
{
	public class InvoiceCreatorCreateInvoiceParameter
	{
		public int OFF_Id { get; set; }
		public int CUS_Id { get; set; }
		public int INP_Id { get; set; }
		public int USR_Id { get; set; }
		public int INH_Id_Referer { get; set; }

		public int RPT_Id { get; set; }
		public LocalDate INH_InvoiceDate { get; set; }
		public LocalDate INH_ValueDate { get; set; }
		public LocalDate INH_AccountingDate { get; set; }
		public string INH_Text { get; set; }

		/// <summary>
		/// ApplyFee is an int, not a bool, so it can carry more than two values.
		/// </summary>
		public int ApplyFee { get; set; }
		public bool DirectInvoiceOnly { get; set; }
		public bool ConstructionOnly { get; set; }

		public bool InvoiceCorrection { get; set; }
		public int INH_Id { get; set; }
		public int INT_Id { get; set; }

		public int CPR_Id { get; set; }
		public int DEL_Id { get; set; }

		public int REG_Id { get; set; }
		/// <summary>
		/// CPR_Ids, PST_Ids and DEL_Ids are null when omitted, so readers must handle null as well
		/// as an empty list.
		/// </summary>
		public List<int> CPR_Ids{ get; set; }
		public List<int> PST_Ids { get; set; }

		public List<int> DEL_Ids { get; set; }
	}
}
