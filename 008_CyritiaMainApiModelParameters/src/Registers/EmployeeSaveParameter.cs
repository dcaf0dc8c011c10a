/*
 * Wraps one Cyritia.Main.Model.Employee instance as mod, null until it is assigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class EmployeeSaveParameter
    {
        public Cyritia.Main.Model.Employee mod { get; set; }
    }
}
