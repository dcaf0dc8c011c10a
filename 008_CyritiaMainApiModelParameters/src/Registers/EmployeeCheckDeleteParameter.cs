/*
 * Holds the OFF_Id and EMP_Id pair, both 0 unless assigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class EmployeeCheckDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int EMP_Id { get; set; }
    }
}
