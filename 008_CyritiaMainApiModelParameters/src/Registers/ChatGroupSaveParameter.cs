/*
 * Wraps one Cyritia.Main.Model.ChatGroup instance as mod, null until it is assigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class ChatGroupSaveParameter
    {
        public Cyritia.Main.Model.ChatGroup mod { get; set; }
    }
}
