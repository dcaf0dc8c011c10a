/*
 * Carries OFF_Id, SAP_Id and SAP_SAA_Id plus two decimals, SAP_StartRange and
 * SAP_ProgressiveTaxFactor, which default to zero.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.Salaries;
public class AgreementSaveProgressiveTaxParameter
{
    public int OFF_Id { get; set; }
    public int SAP_Id { get; set; }
    public int SAP_SAA_Id { get; set; }
    public decimal SAP_StartRange { get; set; }
    public decimal SAP_ProgressiveTaxFactor { get; set; }
}
