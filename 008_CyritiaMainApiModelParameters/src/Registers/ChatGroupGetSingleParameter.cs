/*
 * Holds OFF_Id and CHG_Id as plain integers, each 0 unless assigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class ChatGroupGetSingleParameter
    {
        public int OFF_Id { get; set; }
        public int CHG_Id { get; set; }
    }
}
