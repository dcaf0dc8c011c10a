/*
 * Wraps one Cyritia.Main.Model.Customer instance as mod, null until it is assigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class CustomerSaveParameter
    {
        public Cyritia.Main.Model.Customer mod { get; set; }
    }
}
