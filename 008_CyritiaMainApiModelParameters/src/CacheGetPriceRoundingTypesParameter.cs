/*
 * Carries an int OFF_Id plus a PRR_Ids list that may be null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetPriceRoundingTypesParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? PRR_Ids { get; set; }
    }
}
