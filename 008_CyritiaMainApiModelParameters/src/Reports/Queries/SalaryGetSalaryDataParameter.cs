/*
 * Carries OFF_Id and SPI_Id for a salary data query; both are 0 if unset.
 */
namespace Cyritia.Main.Api.Model.Parameters.Reports.Queries
{
	public class SalaryGetSalaryDataParameter
	{
		public int OFF_Id { get; set; }
		public int SPI_Id { get; set; }
	}
}
