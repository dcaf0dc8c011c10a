/*
 * Holds OFF_Id and ACR_Id, two settable integers defaulting to 0.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy
{
  public class AccountingRuleDeleteParameter
  {
    public int OFF_Id { get; set; }
    public int ACR_Id { get; set; }
  }
}
