/*
 * Wraps one Cyritia.Main.Model.CustomerProjectNumber as mod, which is null until assigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class CustomerProjectNumberSaveParameter
    {
        public Cyritia.Main.Model.CustomerProjectNumber mod { get; set; }
    }
}
