/*
 * Carries OFF_Id, SAC_Id and SAC_SAA_Id plus two decimals, SAC_StartRange and SAC_Commission,
 * which are zero by default.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.Salaries;
public class AgreementSaveCommissionParameter
{
    public int OFF_Id { get; set; }
    public int SAC_Id { get; set; }
    public int SAC_SAA_Id { get; set; }
    public decimal SAC_StartRange { get; set; }
    public decimal SAC_Commission { get; set; }
}
