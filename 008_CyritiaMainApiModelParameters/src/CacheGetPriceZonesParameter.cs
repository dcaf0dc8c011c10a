/*
 * Carries an int OFF_Id plus two lists, PZC_Ids and PZO_Ids, either possibly null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetPriceZonesParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? PZC_Ids { get; set; }
        public List<int>? PZO_Ids { get; set; }
    }
}
