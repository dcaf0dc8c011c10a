/*
 * Carries two ints, OFF_Id and a single RDZ_Id, each zero unless set.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetRuralDistrictZipCodesParameter
    {
        public int OFF_Id { get; set; }
        public int RDZ_Id { get; set; }
    }
}
