/*
 * Holds OFF_Id, DEL_Id, a non-nullable ExportedDate that defaults to DateTime.MinValue, and a
 * SetInvoiced flag.
 */
using System;

namespace Cyritia.Main.Api.Model.Parameters.OrderExports
{
  public class OrderExportSaveDeliveryParameter
  {
    public int OFF_Id { get; set; }
    public int DEL_Id { get; set; }
    public DateTime ExportedDate { get; set; }
    public bool SetInvoiced { get; set; }
  }
}
