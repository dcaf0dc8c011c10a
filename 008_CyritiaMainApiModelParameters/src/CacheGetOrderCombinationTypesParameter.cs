/*
 * Carries an int OFF_Id plus an OCT_Ids list that may be null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetOrderCombinationTypesParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? OCT_Ids { get; set; }
    }
}
