/*
 * Holds the OFF_Id and CHG_Id pair; either is 0 if never assigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class ChatGroupDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int CHG_Id { get; set; }
    }
}
