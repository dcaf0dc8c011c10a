/*
 * Wraps one Holiday instance in mod, which stays null until it is assigned.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class HolidaySaveParameter
    {
        public Holiday mod { get; set; }
    }
}
