/*
 * Carries five integers, OFF_Id, PAA_Id and three PAA_ fields ending in _Id; any left unset reads
 * 0, not null.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy
{
  public class AccountingGroupSavePriceAccountingAccountParameter
  {
    public int OFF_Id { get; set; }
    public int PAA_Id { get; set; }
    public int PAA_PAG_Id { get; set; }
    public int PAA_TAX_Id { get; set; }
    public int PAA_ACC_Id { get; set; }
  }
}
