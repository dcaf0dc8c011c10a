/*
 * Holds OFF_Id, EMP_Id and an EMP_CallNo string, which is null until set.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class EmployeeCheckCallNumberInUseParameter
    {
        public int OFF_Id { get; set; }
        public int EMP_Id { get; set; }
        public string EMP_CallNo { get; set; }
    }
}
