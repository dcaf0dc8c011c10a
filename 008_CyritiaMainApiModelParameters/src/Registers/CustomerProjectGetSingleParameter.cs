/*
 * Holds OFF_Id together with both CPR_Id and CPR_CUS_Id, each 0 unless assigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class CustomerProjectGetSingleParameter
    {
        public int OFF_Id { get; set; }
        public int CPR_Id { get; set; }
        public int CPR_CUS_Id { get; set; }
    }
}
