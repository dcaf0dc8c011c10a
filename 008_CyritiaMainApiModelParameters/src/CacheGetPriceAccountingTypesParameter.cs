/*
 * Carries two settable integer properties, OFF_Id and PAE_Id, with no behavior.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetPriceAccountingTypesParameter
    {
        public int OFF_Id { get; set; }
        public int PAE_Id { get; set; }
    }
}
