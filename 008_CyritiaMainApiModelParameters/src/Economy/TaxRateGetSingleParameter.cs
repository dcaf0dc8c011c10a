/*
 * Carries OFF_Id and TAX_Id, both ints defaulting to 0.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class TaxRateGetSingleParameter
    {
        public int OFF_Id { get; set; }
        public int TAX_Id { get; set; }
    }
}
