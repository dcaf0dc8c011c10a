/*
 * Carries three settable integer properties, OFF_Id, PST_Id and PSA_Id, with no behavior.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetPriceServiceAddServicesParameter
    {
        public int OFF_Id { get; set; }
        public int PST_Id { get; set; }
        public int PSA_Id { get; set; }
    }
}
