/*
 * Holds OFF_Id and SAA_Id as plain settable ints.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.Salaries;
public class AgreementGetAgreementEmployeesParameter
{
    public int OFF_Id { get; set; }
    public int SAA_Id { get; set; }
}
