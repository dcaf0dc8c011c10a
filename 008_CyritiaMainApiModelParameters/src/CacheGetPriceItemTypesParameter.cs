/*
 * Carries two settable integer properties, OFF_Id and PIY_Id, with no behavior.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetPriceItemTypesParameter
    {
        public int OFF_Id { get; set; }
        public int PIY_Id { get; set; }
    }
}
