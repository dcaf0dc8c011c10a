/*
 * Holds OFF_Id, APR_Id and the APR_Active flag; the flag defaults to false.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy
{
  public class AccountingProjectSetActiveParameter
  {
    public int OFF_Id { get; set; }
    public int APR_Id { get; set; }
    public bool APR_Active { get; set; }
  }
}
