/*
 * Holds an OFF_Id, a NOP_Id and a NOP_Active flag; unset, they read 0, 0 and false.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class NotificationPreferenceSetActiveParameter
    {
        public int OFF_Id { get; set; }

        public int NOP_Id { get; set; }

        public bool NOP_Active { get; set; }
    }
}
