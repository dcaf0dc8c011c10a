/*
 * Holds OFF_Id and CUS_Id, two settable integers starting at 0.
 */
namespace Cyritia.Main.Api.Model.Parameters.OrderExports
{
  public class OrderExportGetCustomerCurrencyParameter
  {
    public int OFF_Id { get; set; }
    public int CUS_Id { get; set; }
  }
}
