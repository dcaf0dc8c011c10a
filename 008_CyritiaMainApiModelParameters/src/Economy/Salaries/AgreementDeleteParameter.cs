/*
 * Holds OFF_Id and SAA_Id, the same shape as the check-delete holder.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.Salaries;
public class AgreementDeleteParameter
{
    public int OFF_Id { get; set; }
    public int SAA_Id { get; set; }
}
