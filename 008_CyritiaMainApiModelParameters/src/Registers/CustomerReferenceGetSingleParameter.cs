/*
 * Holds OFF_Id together with both CRE_Id and CRE_CUS_Id, each 0 unless assigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class CustomerReferenceGetSingleParameter
    {
        public int OFF_Id { get; set; }
        public int CRE_Id { get; set; }
        public int CRE_CUS_Id { get; set; }
    }
}
