/*
 * Holds OFF_Id and SAA_Id with no extra flags.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.Salaries;
public class AgreementSetDefaultParameter
{
    public int OFF_Id { get; set; }
    public int SAA_Id { get; set; }
}
