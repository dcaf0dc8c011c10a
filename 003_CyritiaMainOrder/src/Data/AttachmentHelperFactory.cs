/*
 * Creates AttachmentHelper instances; each shares the one file storage wrapper given to this
 * factory and uses it to duplicate stored files.
 */
using Cyritia.Main.Common.FileStorage;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.Data
{
    public class AttachmentHelperFactory: IAttachmentHelperFactory
    {
        private readonly IFileStorageWrapper _fileStorage;

        public AttachmentHelperFactory(IFileStorageWrapper fileStorage)
        {
            _fileStorage = fileStorage;
        }

        public AttachmentHelper Create()
        {
            return new AttachmentHelper(_fileStorage);
        }
    }
}
