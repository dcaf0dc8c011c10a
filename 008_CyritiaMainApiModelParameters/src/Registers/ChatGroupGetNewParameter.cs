/*
 * Holds only an OFF_Id integer, which defaults to 0 when not set.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class ChatGroupGetNewParameter
    {
        public int OFF_Id { get; set; }
    }
}
