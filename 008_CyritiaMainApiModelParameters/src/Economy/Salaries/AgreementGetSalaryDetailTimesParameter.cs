/*
 * Holds OFF_Id and SAD_Id as plain settable ints.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.Salaries;
public class AgreementGetSalaryDetailTimesParameter
{
    public int OFF_Id { get; set; }
    public int SAD_Id { get; set; }
}
