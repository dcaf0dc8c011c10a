/*
 * Holds OFF_Id and two ids, firstWSE_Id and secondWSE_Id, as plain integers that each default to
 * 0.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class EmployeeMergeWorkingSessionParameter
    {
        public int OFF_Id { get; set; }
        public int firstWSE_Id { get; set; }
        public int secondWSE_Id { get; set; }
    }
}
