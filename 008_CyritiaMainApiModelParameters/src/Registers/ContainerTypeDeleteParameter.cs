/*
 * Holds OFF_Id and COT_Id as plain integers that default to 0.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class ContainerTypeDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int COT_Id { get; set; }
    }
}
