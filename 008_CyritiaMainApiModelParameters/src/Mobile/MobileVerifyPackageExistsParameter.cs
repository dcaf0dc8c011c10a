/*
 * Holds OFF_Id and PAC_Id, both integers that start at 0.
 */
namespace Cyritia.Main.Api.Model.Parameters.Mobile
{
  public class MobileVerifyPackageExistsParameter
  {
    public int OFF_Id { get; set; }
    public int PAC_Id { get; set; }
  }
}
