/*
 * Wraps one LooseItemType instance in mod, which stays null until it is assigned.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class LooseItemTypeSaveParameter
    {
        public LooseItemType mod { get; set; }
    }
}
