/*
 * Carries two ints, OFF_Id and a single PLP_Id, each zero unless set.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetPriceListServiceTypeProductsParameter
    {
        public int OFF_Id { get; set; }
        public int PLP_Id { get; set; }
    }
}
