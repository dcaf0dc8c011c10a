/*
 * Carries the same two integers, OFF_Id and APR_Id, with public getters and setters.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy
{
  public class AccountingProjectDeleteParameter
  {
    public int OFF_Id { get; set; }
    public int APR_Id { get; set; }
  }
}
