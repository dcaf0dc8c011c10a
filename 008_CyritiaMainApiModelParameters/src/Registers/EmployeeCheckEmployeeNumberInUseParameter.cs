/*
 * Holds OFF_Id, EMP_Id and an EMP_EMPNo string; the string is null unless it is set.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class EmployeeCheckEmployeeNumberInUseParameter
    {
        public int OFF_Id { get; set; }
        public int EMP_Id { get; set; }
        public string EMP_EMPNo { get; set; }
    }
}
