/*
 * Holds OFF_Id and SAP_Id as settable ints only.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.Salaries;
public class AgreementDeleteProgressiveTaxParameter
{
    public int OFF_Id { get; set; }
    public int SAP_Id { get; set; }
}
