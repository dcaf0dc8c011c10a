/*
 * Holds the OFF_Id and CRE_Id pair; both are 0 unless assigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class CustomerReferenceCheckDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int CRE_Id { get; set; }
    }
}
