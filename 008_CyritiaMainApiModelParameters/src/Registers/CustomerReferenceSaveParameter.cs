/*
 * Wraps one Cyritia.Main.Model.CustomerReference instance as mod, null until assigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class CustomerReferenceSaveParameter
    {
        public Cyritia.Main.Model.CustomerReference mod { get; set; }
    }
}
