/*
 * Carries two ints, OFF_Id and a single PZZ_Id, each zero unless set.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetPriceZoneZipCodesParameter
    {
        public int OFF_Id { get; set; }
        public int PZZ_Id { get; set; }
    }
}
