/*
 * Plain parameter holder: an OFF_Id plus two single ids, CER_Id and CRR_Id, each defaulting to 0.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetCurrencyExtraRateRulesParameter
    {
        public int OFF_Id { get; set; }
        public int CER_Id { get; set; }
        public int CRR_Id { get; set; }
    }
}
