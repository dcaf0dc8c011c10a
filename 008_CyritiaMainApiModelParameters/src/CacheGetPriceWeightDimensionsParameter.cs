/*
 * Carries two ints, OFF_Id and a single PWD_Id, each zero unless set.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetPriceWeightDimensionsParameter
    {
        public int OFF_Id { get; set; }
        public int PWD_Id { get; set; }
    }
}
