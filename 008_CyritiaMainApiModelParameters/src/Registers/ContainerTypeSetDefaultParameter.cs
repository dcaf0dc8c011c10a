/*
 * Holds the OFF_Id and COT_Id pair, each defaulting to 0 when unset.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class ContainerTypeSetDefaultParameter
    {
        public int OFF_Id { get; set; }
        public int COT_Id { get; set; }
    }
}
