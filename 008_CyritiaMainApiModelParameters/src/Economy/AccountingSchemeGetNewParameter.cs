/*
 * Carries just OFF_Id, a settable int left at 0 if unassigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy
{
  public class AccountingSchemeGetNewParameter
  {
    public int OFF_Id { get; set; }
  }
}
