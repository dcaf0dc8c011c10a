/*
 * Wraps one Cyritia.Main.Model.Container instance as mod, null until assigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class ContainerSaveParameter
    {
        public Cyritia.Main.Model.Container mod { get; set; }
    }
}
