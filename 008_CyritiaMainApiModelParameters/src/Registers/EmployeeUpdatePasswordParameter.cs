/*
 * Holds OFF_Id, EMP_Id and a newPassword string that stays null unless assigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class EmployeeUpdatePasswordParameter
    {
        public int OFF_Id { get; set; }
        public int EMP_Id { get; set; }
        public string newPassword { get; set; }
    }
}
