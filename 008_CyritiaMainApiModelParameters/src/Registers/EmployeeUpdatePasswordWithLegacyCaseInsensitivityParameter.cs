/*
 * Holds the same fields as the plain password update: OFF_Id, EMP_Id and a newPassword string,
 * which is null unless set.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class EmployeeUpdatePasswordWithLegacyCaseInsensitivityParameter
    {
        public int OFF_Id { get; set; }
        public int EMP_Id { get; set; }
        public string newPassword { get; set; }
    }
}
