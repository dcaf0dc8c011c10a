/*
 * Pairs OFF_Id with an activeOnly flag that reads false unless set.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy
{
  public class AccountingProjectSearchParameter
  {
    public int OFF_Id { get; set; }
    public bool activeOnly { get; set; }
  }
}
