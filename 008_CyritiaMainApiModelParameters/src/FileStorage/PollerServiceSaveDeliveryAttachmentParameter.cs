/*
 * Bundles OFF_Id, four DEA integer fields, three DEA strings and the DEA_NoExport flag; unset
 * integers read 0, strings null and the flag false.
 */
namespace Cyritia.Main.Api.Model.Parameters.FileStorage
{
  public class PollerServiceSaveDeliveryAttachmentParameter
  {
    public int OFF_Id { get; set; }
    public int DEA_Id { get; set; }
    public int DEA_DEL_Id { get; set; }
    public int DEA_FSF_Id { get; set; }
    public int DEA_FFT_Id { get; set; }
    public string DEA_Comment { get; set; }
    public string DEA_OrderId { get; set; }
    public string DEA_FreightBill { get; set; }
    public bool DEA_NoExport { get; set; }
  }
}
