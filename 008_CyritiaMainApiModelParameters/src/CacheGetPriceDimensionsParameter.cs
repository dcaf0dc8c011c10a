/*
 * Carries an int OFF_Id plus a PRD_Ids list that may be null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetPriceDimensionsParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? PRD_Ids { get; set; }
    }
}
