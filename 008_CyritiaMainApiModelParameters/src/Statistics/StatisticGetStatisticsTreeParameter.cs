/*
 * Holds only an OFF_Id, 0 unless the caller sets it.
 */
namespace Cyritia.Main.Api.Model.Parameters.Statistics
{
	public class StatisticGetStatisticsTreeParameter
	{
		public int OFF_Id { get; set; }
	}
}
