/*
 * Holds OFF_Id and APR_Id as settable integers, both 0 until assigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy
{
  public class AccountingProjectCheckDeleteParameter
  {
    public int OFF_Id { get; set; }
    public int APR_Id { get; set; }
  }
}
