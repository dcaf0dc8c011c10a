/*
 * Carries two ints, OFF_Id and a single PDS_Id, each zero unless set.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetPriceDistanceSummarisingsParameter
    {
        public int OFF_Id { get; set; }
        public int PDS_Id { get; set; }
    }
}
