/*
 * Carries OFF_Id and TAX_Id, both ints that default to 0 when not set.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class TaxRateSetDefaultParameter
    {
        public int OFF_Id { get; set; }
        public int TAX_Id { get; set; }
    }
}
