/*
 * Carries an OFF_Id and a NOP_Id pair; each defaults to 0 when unassigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class NotificationPreferenceDeleteParameter
    {
        public int OFF_Id { get; set; }

        public int NOP_Id { get; set; }
    }
}
