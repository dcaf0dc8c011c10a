/*
 * Carries an int OFF_Id plus an IIR_Ids list that may be null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetInvoiceInterestRatesParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? IIR_Ids { get; set; }
    }
}
