/*
 * Carries only OFF_Id, a settable integer defaulting to 0.
 */
namespace Cyritia.Main.Api.Model.Parameters.FileStorage
{
  public class MoveFilesToAnotherFileStorageGetFileStorageTypesSummaryParameter
  {
    public int OFF_Id { get; set; }
  }
}
