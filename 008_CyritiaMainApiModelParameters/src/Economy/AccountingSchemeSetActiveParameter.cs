/*
 * Holds OFF_Id, itemId and an active flag that starts false.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy
{
  public class AccountingSchemeSetActiveParameter
  {
    public int OFF_Id { get; set; }
    public int itemId { get; set; }
    public bool active { get; set; }
  }
}
