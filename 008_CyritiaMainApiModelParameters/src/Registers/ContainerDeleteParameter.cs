/*
 * Holds OFF_Id and CON_Id as plain integers that default to 0.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class ContainerDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int CON_Id { get; set; }
    }
}
