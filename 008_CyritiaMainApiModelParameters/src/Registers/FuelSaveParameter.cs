/*
 * Wraps one Fuel instance in mod, which stays null until a value is assigned.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class FuelSaveParameter
    {
        public Fuel mod { get; set; }
    }
}
