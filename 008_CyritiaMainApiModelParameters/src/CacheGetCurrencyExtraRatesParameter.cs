/*
 * Plain parameter holder: an OFF_Id plus two single ids, CEG_Id and CER_Id, each defaulting to 0.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetCurrencyExtraRatesParameter
    {
        public int OFF_Id { get; set; }
        public int CEG_Id { get; set; }
        public int CER_Id { get; set; }
    }
}
