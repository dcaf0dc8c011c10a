/*
 * Holds OFF_Id plus DEL_Id and ExportId, both typed as strings.
 */
namespace Cyritia.Main.Api.Model.Parameters.OrderExports
{
  public class OrderExportSaveDeliveryExportIDParameter
  {
    public int OFF_Id { get; set; }
    public string DEL_Id { get; set; }
    public string ExportId { get; set; }
  }
}
