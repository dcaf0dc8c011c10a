/*
 * Carries OFF_Id, FSF_Id and two more FSF integer fields, plus two strings, FSF_OriginalFileName
 * and FSF_StoragePath, each null until assigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.FileStorage
{
  public class PollerServiceSaveFileStorageFileParameter
  {
    public int OFF_Id { get; set; }
    public int FSF_Id { get; set; }
    public int FSF_FST_Id { get; set; }
    public int FSF_FFT_Id { get; set; }
    public string FSF_OriginalFileName { get; set; }
    public string FSF_StoragePath { get; set; }
  }
}
