/*
 * Holds an OFF_Id and CHG_Id pair; both default to 0 when unset.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class ChatGroupCheckDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int CHG_Id { get; set; }
    }
}
