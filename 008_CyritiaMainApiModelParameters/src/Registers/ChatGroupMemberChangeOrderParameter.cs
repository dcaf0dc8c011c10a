/*
 * Holds OFF_Id, CGM_Id and an Up flag; unassigned values stay 0 or false.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class ChatGroupMemberChangeOrderParameter
    {
        public int OFF_Id { get; set; }
        public int CGM_Id { get; set; }
        public bool Up { get; set; }
    }
}
