/*
 * Holds an OFF_Id and a NOP_Id, both of which read 0 until set.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class NotificationPreferenceCheckDeleteParameter
    {
        public int OFF_Id { get; set; }

        public int NOP_Id { get; set; }
    }
}
