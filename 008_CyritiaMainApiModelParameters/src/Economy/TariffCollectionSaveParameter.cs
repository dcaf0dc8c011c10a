/*
 * Wraps one TariffCollection in the mod property, null until assigned.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class TariffCollectionSaveParameter
    {
        public TariffCollection mod { get; set; }
    }
}
