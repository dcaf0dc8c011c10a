/*
 * Holds OFF_Id and SAS_Id, two integers that start at 0.
 */
namespace Cyritia.Main.Api.Model.Parameters.Mobile
{
  public class MobileGetShipmentAssignmentParameter
  {
    public int OFF_Id { get; set; }
    public int SAS_Id { get; set; }
  }
}
