/*
 * Carries an int OFF_Id plus two lists, PLI_Ids and PLT_Ids, either possibly null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetPriceListServiceTypesParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? PLI_Ids { get; set; }
        public List<int>? PLT_Ids { get; set; }
    }
}
