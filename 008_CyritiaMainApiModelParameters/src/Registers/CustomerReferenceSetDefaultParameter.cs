/*
 * Holds OFF_Id, CRE_Id and a RemoveDefault flag; unset, these are 0, 0 and false.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class CustomerReferenceSetDefaultParameter
    {
        public int OFF_Id { get; set; }
        public int CRE_Id { get; set; }
        public bool RemoveDefault { get; set; }
    }
}
