/*
 * Holds the OFF_Id and EMP_Id pair; both default to 0 when unassigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class EmployeeGetSingleParameter
    {
        public int OFF_Id { get; set; }
        public int EMP_Id { get; set; }
    }
}
