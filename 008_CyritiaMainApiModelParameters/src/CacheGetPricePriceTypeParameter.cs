/*
 * Carries two settable integer properties, OFF_Id and PPT_Id, with no behavior.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetPricePriceTypeParameter
    {
        public int OFF_Id { get; set; }
        public int PPT_Id { get; set; }
    }
}
