/*
 * Wraps one Cyritia.Main.Model.CustomerProject instance as mod, null until assigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class CustomerProjectSaveParameter
    {
        public Cyritia.Main.Model.CustomerProject mod { get; set; }
    }
}
