/*
 * Pairs OFF_Id with a falling flag that reads false unless set.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy
{
  public class AccountingSchemeChangeOrderAlphaParameter
  {
    public int OFF_Id { get; set; }
    public bool falling { get; set; }
  }
}
