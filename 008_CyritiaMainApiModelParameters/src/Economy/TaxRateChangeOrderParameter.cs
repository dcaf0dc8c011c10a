/*
 * Carries OFF_Id, TAX_Id and one bool property, defaulting to 0, 0 and false.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class TaxRateChangeOrderParameter
    {
        public int OFF_Id { get; set; }
        public int TAX_Id { get; set; }
        public bool Up { get; set; }
    }
}
