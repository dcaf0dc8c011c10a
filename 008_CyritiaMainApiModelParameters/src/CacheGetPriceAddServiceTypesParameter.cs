/*
 * Carries an int OFF_Id plus a PAT_Ids list that may be null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetPriceAddServiceTypesParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? PAT_Ids { get; set; }
    }
}
