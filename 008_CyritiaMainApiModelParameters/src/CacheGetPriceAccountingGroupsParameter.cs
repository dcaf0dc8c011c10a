/*
 * Carries two settable integer properties, OFF_Id and PAG_Id, with no behavior.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetPriceAccountingGroupsParameter
    {
        public int OFF_Id { get; set; }
        public int PAG_Id { get; set; }
    }
}
