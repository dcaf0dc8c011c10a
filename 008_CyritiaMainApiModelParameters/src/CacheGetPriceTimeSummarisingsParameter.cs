/*
 * Carries two ints, OFF_Id and a single PTS_Id, each zero unless set.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetPriceTimeSummarisingsParameter
    {
        public int OFF_Id { get; set; }
        public int PTS_Id { get; set; }
    }
}
