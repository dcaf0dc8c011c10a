/*
 * Filter shape for an invoice summary query: a customer, a date span, expiry and status switches,
 * and one bool per IPT type.
 */
using System;


namespace Cyritia.Main.Api.Model.Parameters.Reports.Queries
{
	public class InvoiceSummaryGetInvoiceSummaryDataParameter
	{
		public int OFF_Id { get; set; }
		public int CUS_Id { get; set; }
		public DateTime DateFrom { get; set; }
		public DateTime DateTo { get; set; }
		public bool ExpiredOnly { get; set; }
		/// <summary>
		/// ExpiredDays is an int separate from ExpiredOnly; nothing here links the two, and unset
		/// it is 0.
		/// </summary>
		public int ExpiredDays { get; set; }
		public bool IncludeOpen { get; set; }
		public bool IncludePayed { get; set; }
		public bool IncludeReminders { get; set; }
		/// <summary>
		/// The six IPT flags are independent bools, so 2^6 = 64 combinations can be sent, including
		/// all false.
		/// </summary>
		public bool IPT_1_Invoice { get; set; }
		public bool IPT_2_Correction { get; set; }
		public bool IPT_3_Interest { get; set; }
		public bool IPT_4_Manual { get; set; }
		public bool IPT_5_ManualCorrection { get; set; }
		public bool IPT_6_Kickback { get; set; }
		public int REG_Id { get; set; }
	}
}
