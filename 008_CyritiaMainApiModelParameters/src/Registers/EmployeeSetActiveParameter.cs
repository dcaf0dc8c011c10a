/*
 * Holds OFF_Id, EMP_Id and an EMP_Active flag; unset, these are 0, 0 and false.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class EmployeeSetActiveParameter
    {
        public int OFF_Id { get; set; }
        public int EMP_Id { get; set; }
        public bool EMP_Active { get; set; }
    }
}
