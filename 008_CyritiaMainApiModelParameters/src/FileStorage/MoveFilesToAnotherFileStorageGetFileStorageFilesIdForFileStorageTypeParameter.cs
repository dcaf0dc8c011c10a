/*
 * Holds four integers, OFF_Id, FTT_Id, FST_Id and maxResults; all default to 0, and the class puts
 * no range on maxResults.
 */
namespace Cyritia.Main.Api.Model.Parameters.FileStorage
{
  public class MoveFilesToAnotherFileStorageGetFileStorageFilesIdForFileStorageTypeParameter
  {
    public int OFF_Id { get; set; }
    public int FTT_Id { get; set; }
    public int FST_Id { get; set; }
    public int maxResults { get; set; }
  }
}
