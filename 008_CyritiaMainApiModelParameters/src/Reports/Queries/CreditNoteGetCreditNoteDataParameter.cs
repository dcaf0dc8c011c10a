/*
 * Carries two ids and one flag for a credit note query; the flag defaults to false.
 */
namespace Cyritia.Main.Api.Model.Parameters.Reports.Queries
{
	public class CreditNoteGetCreditNoteDataParameter
	{
		public int OFF_Id { get; set; }
		public int SBI_Id { get; set; }
		public bool IncludeAccounting { get; set; }
	}
}
