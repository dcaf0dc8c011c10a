/*
 * Holds OFF_Id, CPR_Id and a CPR_Active flag; unassigned values stay 0 or false.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class CustomerProjectSetActiveParameter
    {
        public int OFF_Id { get; set; }
        public int CPR_Id { get; set; }
        public bool CPR_Active { get; set; }
    }
}
