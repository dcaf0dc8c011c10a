/*
 * Pairs OFF_Id with a showInactive flag, false when unset.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy
{
  public class AccountingSchemeSearchParameter
  {
    public int OFF_Id { get; set; }
    public bool showInactive { get; set; }
  }
}
