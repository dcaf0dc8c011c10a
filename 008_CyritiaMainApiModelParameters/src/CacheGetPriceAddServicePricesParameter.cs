/*
 * Carries two ints, OFF_Id and a single PAP_Id, each zero unless set.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetPriceAddServicePricesParameter
    {
        public int OFF_Id { get; set; }
        public int PAP_Id { get; set; }
    }
}
