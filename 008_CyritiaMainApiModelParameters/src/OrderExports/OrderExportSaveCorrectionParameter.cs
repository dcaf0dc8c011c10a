/*
 * Holds OFF_Id, DCO_Id and ExportedDate, a non-nullable DateTime that defaults to
 * DateTime.MinValue when unset.
 */
using System;

namespace Cyritia.Main.Api.Model.Parameters.OrderExports
{
  public class OrderExportSaveCorrectionParameter
    {
        public int OFF_Id { get; set; }
        public int DCO_Id { get; set; }
        public DateTime ExportedDate { get; set; }
    }
}
