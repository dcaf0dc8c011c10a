/*
 * Outcome of importing one file; FileCreated is true once either the delivery attachment id or the
 * storage file id is nonzero.
 */
namespace Cyritia.Main.FileStorage.PollerService
{
    public class PollerAttachmentResult
    {
        public bool AssignmentListId { get; set; }
        public string FileName { get; set; }
        public int DEA_Id { get; set; }
        public int FSF_Id { get; set; }

        public bool FileCreated => DEA_Id != 0 || FSF_Id != 0;
    }
}
