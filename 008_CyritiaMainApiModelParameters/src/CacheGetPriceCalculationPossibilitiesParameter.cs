/*
 * Carries two ints, OFF_Id and a single PCP_Id, each zero unless set.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetPriceCalculationPossibilitiesParameter
    {
        public int OFF_Id { get; set; }
        public int PCP_Id { get; set; }
    }
}
