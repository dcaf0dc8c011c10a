/*
 * Carries an int OFF_Id plus a LIT_Ids list that may be null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetLooseItemTypesParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? LIT_Ids { get; set; }
    }
}
