/*
 * Holds OFF_Id and a ShowInactive flag that defaults to false.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.Salaries;
public class AgreementGetAllParameter
{
    public int OFF_Id { get; set; }
    public bool ShowInactive { get; set; }
}
