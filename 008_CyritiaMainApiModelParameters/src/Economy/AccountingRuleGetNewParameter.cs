/*
 * Carries only OFF_Id, a settable int that starts at 0.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy
{
  public class AccountingRuleGetNewParameter
  {
    public int OFF_Id { get; set; }
  }
}
