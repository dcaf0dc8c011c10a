/*
 * Holds OFF_Id, CRE_CUS_Id and an activeOnly flag; unset, these are 0, 0 and false.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class CustomerReferenceSearchParameter
    {
        public int OFF_Id { get; set; }
        public int CRE_CUS_Id { get; set; }
        public bool activeOnly { get; set; }
    }
}
