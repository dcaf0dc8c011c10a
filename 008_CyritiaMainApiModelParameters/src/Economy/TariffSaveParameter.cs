/*
 * Wraps one Tariff in the mod property, null until assigned.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class TariffSaveParameter
    {
        public Tariff mod { get; set; }
    }
}
