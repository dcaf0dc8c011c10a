/*
 * Carries OFF_Id, FST_Id, a key and four values, one per type; all four are nullable or string, so
 * an unset value reads null and stays distinguishable from 0.
 */
using System;

namespace Cyritia.Main.Api.Model.Parameters.FileStorage
{
  public class PollerServiceSetFileStorageAttributeParameter
  {
    public int OFF_Id { get; set; }
    public int FST_Id { get; set; }
    public string key { get; set; }
    public int? integerValue { get; set; }
    public DateTime? dateValue { get; set; }
    public string stringValue { get; set; }
    public decimal? decimalValue { get; set; }
  }
}
