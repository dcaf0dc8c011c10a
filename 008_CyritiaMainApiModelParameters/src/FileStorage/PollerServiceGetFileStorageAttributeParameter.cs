/*
 * Holds OFF_Id and FST_Id as integers and a key string that is null until set.
 */
namespace Cyritia.Main.Api.Model.Parameters.FileStorage
{
  public class PollerServiceGetFileStorageAttributeParameter
  {
    public int OFF_Id { get; set; }
    public int FST_Id { get; set; }
    public string key { get; set; }
  }
}
