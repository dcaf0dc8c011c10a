/*
 * Wraps one CurrencyRate instance in mod, which stays null until assigned.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class CurrencySaveRateParameter
    {
        public CurrencyRate mod { get; set; }
    }
}
