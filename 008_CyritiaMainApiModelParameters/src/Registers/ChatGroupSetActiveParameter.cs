/*
 * Holds OFF_Id, CHG_Id and a CHG_Active flag; unset, these are 0, 0 and false.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class ChatGroupSetActiveParameter
    {
        public int OFF_Id { get; set; }
        public int CHG_Id { get; set; }
        public bool CHG_Active { get; set; }
    }
}
