/*
 * Carries an int OFF_Id plus a RAT_Ids list that may be null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetRoutingAttributesParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? RAT_Ids { get; set; }
    }
}
