/*
 * Holds the OFF_Id and CON_Id pair, each defaulting to 0.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class ContainerSetDefaultParameter
    {
        public int OFF_Id { get; set; }
        public int CON_Id { get; set; }
    }
}
