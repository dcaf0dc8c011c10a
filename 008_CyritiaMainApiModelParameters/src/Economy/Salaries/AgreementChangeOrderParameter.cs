/*
 * Holds OFF_Id, SAA_Id and an Up flag that is false by default.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.Salaries;
public class AgreementChangeOrderParameter
{
    public int OFF_Id { get; set; }
    public int SAA_Id { get; set; }
    public bool Up { get; set; }
}
