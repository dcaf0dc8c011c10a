/*
 * Holds a single settable OFF_Id integer and no other data or behavior.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetLengthRuleSetsRulesParameter
    {
        public int OFF_Id { get; set; }
    }
}
