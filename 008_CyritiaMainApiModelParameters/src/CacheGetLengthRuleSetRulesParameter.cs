/*
 * Carries two settable integer properties, OFF_Id and LRS_Id, with no behavior.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetLengthRuleSetRulesParameter
    {
        public int OFF_Id { get; set; }
        public int LRS_Id { get; set; }
    }
}
