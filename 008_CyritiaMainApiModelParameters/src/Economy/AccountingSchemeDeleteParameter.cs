/*
 * Holds the same pair, OFF_Id and itemId, as plain settable integers.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy
{
  public class AccountingSchemeDeleteParameter
  {
    public int OFF_Id { get; set; }
    public int itemId { get; set; }
  }
}
