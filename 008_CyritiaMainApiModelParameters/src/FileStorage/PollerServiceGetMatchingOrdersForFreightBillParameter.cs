/*
 * Pairs OFF_Id with a freightBill string, which stays null until set.
 */
namespace Cyritia.Main.Api.Model.Parameters.FileStorage
{
  public class PollerServiceGetMatchingOrdersForFreightBillParameter
  {
    public int OFF_Id { get; set; }
    public string freightBill { get; set; }
  }
}
