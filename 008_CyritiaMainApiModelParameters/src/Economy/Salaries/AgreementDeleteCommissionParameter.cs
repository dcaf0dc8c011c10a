/*
 * Holds OFF_Id and SAC_Id as settable ints only.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.Salaries;
public class AgreementDeleteCommissionParameter
{
    public int OFF_Id { get; set; }
    public int SAC_Id { get; set; }
}
