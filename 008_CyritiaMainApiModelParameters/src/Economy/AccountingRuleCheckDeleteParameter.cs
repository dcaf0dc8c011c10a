/*
 * Carries OFF_Id and ACR_Id as integers that stay 0 until assigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy
{
  public class AccountingRuleCheckDeleteParameter
  {
    public int OFF_Id { get; set; }
    public int ACR_Id { get; set; }
  }
}
