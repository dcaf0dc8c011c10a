/*
 * Holds OFF_Id, SAA_Id and a SAA_Active boolean.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.Salaries;
public class AgreementSetActiveParameter
{
    public int OFF_Id { get; set; }
    public int SAA_Id { get; set; }
    public bool SAA_Active { get; set; }
}
