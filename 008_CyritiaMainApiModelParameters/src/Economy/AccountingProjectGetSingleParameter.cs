/*
 * Holds OFF_Id and APR_Id, each a settable int defaulting to 0.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy
{
  public class AccountingProjectGetSingleParameter
  {
    public int OFF_Id { get; set; }
    public int APR_Id { get; set; }
  }
}
