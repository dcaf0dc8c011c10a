/*
 * Holds OFF_Id, EMP_Id and an Up flag as settable properties, defaulting to 0 and false.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class EmployeeChangeOrderParameter
    {
        public int OFF_Id { get; set; }
        public int EMP_Id { get; set; }
        public bool Up { get; set; }
    }
}
