/*
 * Carries an int OFF_Id plus two lists, PLI_Ids and PCC_Ids, either of which may be null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetPriceCollectionCalculationsParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? PLI_Ids { get; set; }
        public List<int>? PCC_Ids { get; set; }
    }
}
