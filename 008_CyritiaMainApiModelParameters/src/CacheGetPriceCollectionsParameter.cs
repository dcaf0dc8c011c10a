/*
 * Carries an int OFF_Id plus two lists, PLT_Ids and PCO_Ids, either possibly null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetPriceCollectionsParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? PLT_Ids { get; set; }
        public List<int>? PCO_Ids { get; set; }
    }
}
