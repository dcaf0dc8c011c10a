/*
 * Holds the OFF_Id and CON_Id pair, each 0 unless assigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class ContainerCheckDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int CON_Id { get; set; }
    }
}
