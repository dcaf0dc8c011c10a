/*
 * Wraps one TaxRate in the mod property, null until assigned.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class TaxRateSaveParameter
    {
        public TaxRate mod { get; set; }
    }
}
