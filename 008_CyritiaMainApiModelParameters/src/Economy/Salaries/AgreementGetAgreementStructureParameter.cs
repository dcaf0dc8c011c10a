/*
 * Holds OFF_Id and SAA_Id with no further members.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.Salaries;
public class AgreementGetAgreementStructureParameter
{
    public int OFF_Id { get; set; }
    public int SAA_Id { get; set; }
}
