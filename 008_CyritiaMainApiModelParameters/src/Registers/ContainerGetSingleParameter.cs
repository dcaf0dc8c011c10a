/*
 * Holds the OFF_Id and CON_Id pair; both default to 0 when unset.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class ContainerGetSingleParameter
    {
        public int OFF_Id { get; set; }
        public int CON_Id { get; set; }
    }
}
