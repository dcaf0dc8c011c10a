/*
 * Carries an int OFF_Id plus a TAX_Ids list that may be null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetTaxRatesParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? TAX_Ids { get; set; }
    }
}
