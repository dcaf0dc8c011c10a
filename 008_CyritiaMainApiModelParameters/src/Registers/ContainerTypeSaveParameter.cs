/*
 * Wraps one Cyritia.Main.Model.ContainerType instance as mod, null until it is assigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class ContainerTypeSaveParameter
    {
        public Cyritia.Main.Model.ContainerType mod { get; set; }
    }
}
