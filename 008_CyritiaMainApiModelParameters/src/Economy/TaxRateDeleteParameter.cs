/*
 * Carries OFF_Id and TAX_Id as ints that stay 0 unless set.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class TaxRateDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int TAX_Id { get; set; }
    }
}
