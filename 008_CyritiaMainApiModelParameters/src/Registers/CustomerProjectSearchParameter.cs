/*
 * Holds OFF_Id, CPR_CUS_Id and an activeOnly flag; unset, these are 0, 0 and false.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class CustomerProjectSearchParameter
    {
        public int OFF_Id { get; set; }
        public int CPR_CUS_Id { get; set; }
        public bool activeOnly { get; set; }
    }
}
