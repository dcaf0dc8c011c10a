/*
 * Holds OFF_Id and APR_Id as integers plus one bool property, all settable.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy
{
  public class AccountingProjectChangeOrderParameter
  {
    public int OFF_Id { get; set; }
    public int APR_Id { get; set; }
    public bool Up { get; set; }
  }
}
