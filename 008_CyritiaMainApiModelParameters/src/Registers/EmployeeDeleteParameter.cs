/*
 * Holds OFF_Id and EMP_Id as plain integers that default to 0.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class EmployeeDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int EMP_Id { get; set; }
    }
}
