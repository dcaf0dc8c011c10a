/*
 * Carries an int OFF_Id plus a MAP_Ids list that may be null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetMaterialSitePriceCollectionCalculationsParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? MAP_Ids { get; set; }
    }
}
