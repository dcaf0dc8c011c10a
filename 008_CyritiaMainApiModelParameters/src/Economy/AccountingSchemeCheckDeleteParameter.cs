/*
 * Carries OFF_Id and itemId, two settable integers that default to 0.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy
{
  public class AccountingSchemeCheckDeleteParameter
  {
    public int OFF_Id { get; set; }
    public int itemId { get; set; }
  }
}
