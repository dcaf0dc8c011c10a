/*
 * Carries two settable integer properties, OFF_Id and PCC_Id, with no behavior.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetPriceConditionsParameter
    {
        public int OFF_Id { get; set; }
        public int PCC_Id { get; set; }
    }
}
