/*
 * Wraps one Cyritia.Main.Model.Country instance as mod, null until it is assigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class CountrySaveParameter
    {
        public Cyritia.Main.Model.Country mod { get; set; }
    }
}
