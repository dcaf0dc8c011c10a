/*
 * Carries a single key string, which is null until set.
 */
namespace Cyritia.Main.Api.Model.Parameters.FileStorage
{
  public class PollerServiceValidateFileStorageWebAccessKeyParameter
  {
    public string key { get; set; }
  }
}
