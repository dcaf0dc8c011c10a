/*
 * Holds only OFF_Id, an int defaulting to 0.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class TaxRateGetNewParameter
    {
        public int OFF_Id { get; set; }
    }
}
