/*
 * Carries an int OFF_Id plus a PZC_Ids list that may be null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetPriceZoneCollectionsParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? PZC_Ids { get; set; }
    }
}
