/*
 * Holds OFF_Id, ACR_Id and the ACR_Active flag, which starts false.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy
{
  public class AccountingRuleSetActiveParameter
  {
    public int OFF_Id { get; set; }
    public int ACR_Id { get; set; }
    public bool ACR_Active { get; set; }
  }
}
