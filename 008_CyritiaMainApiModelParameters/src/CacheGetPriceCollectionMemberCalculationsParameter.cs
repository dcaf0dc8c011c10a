/*
 * Carries an int OFF_Id plus two lists, PCO_Ids and PCM_Ids, either of which may be null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetPriceCollectionMemberCalculationsParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? PCO_Ids { get; set; }
        public List<int>? PCM_Ids { get; set; }
    }
}
