/*
 * Holds OFF_Id and CPR_CUS_Id as two integers, each 0 unless assigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class CustomerProjectGetNewParameter
    {
        public int OFF_Id { get; set; }
        public int CPR_CUS_Id { get; set; }
    }
}
