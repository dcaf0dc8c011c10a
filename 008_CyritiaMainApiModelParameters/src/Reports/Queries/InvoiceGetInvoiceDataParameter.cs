/*
 * Carries OFF_Id, two ids and two include flags for one invoice query; both flags default to
 * false.
 */
namespace Cyritia.Main.Api.Model.Parameters.Reports.Queries
{
	public class InvoiceGetInvoiceDataParameter
	{
		public int OFF_Id { get; set; }
		public int INH_Id { get; set; }
		public int IRT_Id { get; set; }
		public bool IncludeAccounting { get; set; }
		public bool IncludeResource { get; set; }
	}
}
