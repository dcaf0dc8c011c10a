/*
 * Wraps one Currency instance in mod, which stays null until assigned.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class CurrencySaveParameter
    {
        public Currency mod { get; set; }
    }
}
