/*
 * Holds only OFF_Id, an integer that defaults to zero.
 */
namespace Cyritia.Main.Api.Model.Parameters.Statistics
{
    public class StatisticGetLiveStatisticsParameter
    {
        public int OFF_Id { get; set; }
    }
}
