/*
 * Pairs OFF_Id with fromTime, a nullable DateTime that reads null when unset.
 */
using System;

namespace Cyritia.Main.Api.Model.Parameters.Mobile
{
  public class MobileGetDeleteLogsAfterParameter
  {
    public int OFF_Id { get; set; }
    public DateTime? fromTime { get; set; }
  }
}
