/*
 * Holds OFF_Id and an activeOnly flag that defaults to false.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class TerminalMessageSearchParameter
    {
        public int OFF_Id { get; set; }
        public bool activeOnly { get; set; }
    }
}
