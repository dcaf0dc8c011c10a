/*
 * Holds OFF_Id, CHG_Id and an Up flag as settable properties; unset, these are 0, 0 and false.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class ChatGroupChangeOrderParameter
    {
        public int OFF_Id { get; set; }
        public int CHG_Id { get; set; }
        public bool Up { get; set; }
    }
}
