/*
 * Carries two ints, OFF_Id and a single TZC_Id, each zero unless set.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetTariffZoneCombinationsParameter
    {
        public int OFF_Id { get; set; }
        public int TZC_Id { get; set; }
    }
}
