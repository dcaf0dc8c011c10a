/*
 * Carries the OFF_Id and STA_Id pair as plain settable integers.
 */
namespace Cyritia.Main.Api.Model.Parameters.Statistics
{
	public class StatisticGetSingleParameter
	{
		public int OFF_Id { get; set; }
		public int STA_Id { get; set; }
	}
}
