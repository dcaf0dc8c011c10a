/*
 * Carries the values of one interest row: a referring id, a from and until LocalDate, a day count,
 * a remaining amount, a rate and two amounts, all supplied by the caller.
 */
using NodaTime;
using System.Text.Json.Serialization;
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices
{
	public class InterestInvoiceSaveNewInvoiceInterestParameter
	{
		public int OFF_Id { get; set; }
		public int IIN_INH_Id_Referer { get; set; }
		public LocalDate IIN_FromDate { get; set; }
		public LocalDate IIN_UntilDate { get; set; }
		/// <summary>
		/// IIN_Days is kept exactly as given; nothing here derives it from IIN_FromDate and
		/// IIN_UntilDate.
		/// </summary>
		public int IIN_Days { get; set; }
		public decimal IIN_RemainingAmount { get; set; }
		public decimal IIN_InterestRate { get; set; }
		public decimal IIN_Amount_Standard { get; set; }
		public decimal IIN_Amount_Customer { get; set; }
	}
}
