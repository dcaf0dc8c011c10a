/*
 * Holds only an OFF_Id, which reads 0 when left unset.
 */
namespace Cyritia.Main.Api.Model.Parameters.Statistics
{
	public class StatisticGetLiveStatistics2Parameter
	{
		public int OFF_Id { get; set; }
	}
}
