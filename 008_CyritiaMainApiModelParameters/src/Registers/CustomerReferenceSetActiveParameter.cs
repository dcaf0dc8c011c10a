/*
 * Holds OFF_Id, CRE_Id and a CRE_Active flag; unassigned values stay 0 or false.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class CustomerReferenceSetActiveParameter
    {
        public int OFF_Id { get; set; }
        public int CRE_Id { get; set; }
        public bool CRE_Active { get; set; }
    }
}
