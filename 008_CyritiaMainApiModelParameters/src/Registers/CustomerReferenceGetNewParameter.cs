/*
 * Holds the OFF_Id and CRE_CUS_Id pair, both defaulting to 0.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class CustomerReferenceGetNewParameter
    {
        public int OFF_Id { get; set; }
        public int CRE_CUS_Id { get; set; }
    }
}
