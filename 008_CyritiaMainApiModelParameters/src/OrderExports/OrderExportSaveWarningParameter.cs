/*
 * Holds OFF_Id, DEL_Id, DCO_Id, a message string and two Decimal values, expectedValue and
 * exportedValue, which read 0 when unset.
 */
using System;

namespace Cyritia.Main.Api.Model.Parameters.OrderExports
{
  public class OrderExportSaveWarningParameter
  {
    public int OFF_Id { get; set; }
    public int DEL_Id { get; set; }
    public int DCO_Id { get; set; }
    public string message { get; set; }
    public Decimal expectedValue { get; set; }
    public Decimal exportedValue { get; set; }
  }
}
