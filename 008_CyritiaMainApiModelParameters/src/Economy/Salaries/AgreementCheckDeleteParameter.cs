/*
 * Holds OFF_Id and SAA_Id as settable ints only.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.Salaries;
public class AgreementCheckDeleteParameter
{
    public int OFF_Id { get; set; }
    public int SAA_Id { get; set; }
}
