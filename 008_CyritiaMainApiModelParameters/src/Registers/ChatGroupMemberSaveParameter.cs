/*
 * Wraps one Cyritia.Main.Model.ChatGroupMember as mod, which is null until assigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class ChatGroupMemberSaveParameter
    {
        public Cyritia.Main.Model.ChatGroupMember mod { get; set; }
    }
}
