/*
 * Holds OFF_Id, CHG_Id and USR_Id together as three integers, each 0 unless set.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class ChatGroupMemberDeleteByGroupAndUserParameter
    {
        public int OFF_Id { get; set; }
        public int CHG_Id { get; set; }
        public int USR_Id { get; set; }
    }
}
