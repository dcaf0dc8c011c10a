/*
 * Plain holder for two ids and a relative storage path; it has no load method.
 */
namespace Cyritia.Main.Model
{
    public class SaveFileStorageFileResult
    {
        public int OFF_Id { get; set; }

        public int FSF_Id { get; set; }

        public string RelativeStoragePath { get; set; }
    }
}
