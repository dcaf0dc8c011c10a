/*
 * Holds OFF_Id and itemId as integers plus one bool property, all settable.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy
{
  public class AccountingSchemeChangeOrderParameter
  {
    public int OFF_Id { get; set; }
    public int itemId { get; set; }
    public bool up { get; set; }
  }
}
