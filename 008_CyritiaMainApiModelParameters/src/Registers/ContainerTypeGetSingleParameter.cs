/*
 * Holds the OFF_Id and COT_Id pair, both 0 unless assigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class ContainerTypeGetSingleParameter
    {
        public int OFF_Id { get; set; }
        public int COT_Id { get; set; }
    }
}
