/*
 * Holds OFF_Id and PAA_Id as plain settable integers, both 0 until assigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy
{
  public class AccountingGroupDeletePriceAccountingAccountParameter
  {
    public int OFF_Id { get; set; }
    public int PAA_Id { get; set; }
  }
}
