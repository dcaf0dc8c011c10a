/*
 * Creates Attachment objects. Each gets this factory's logger, cache, file storage and order data
 * source, the values of two lazily resolved factories, and this factory itself, so an attachment
 * can create its own copies through Copy.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Common.FileStorage;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.Data
{
    public class AttachmentFactory: IAttachmentFactory
    {
        /// <summary>
        /// Wrapped in Lazy, so the helper factory and the file cache factory are resolved on the
        /// first Create that reads them and reused after that.
        /// </summary>
        private readonly Lazy<IAttachmentHelperFactory> _attachmentHelperFactory;
        private readonly Lazy<ISingleFileStorageCacheFactory> _singleFileStorageCacheFactory;
        private readonly IOrderDataStructure _orderDataStructureDataSource;
        private readonly ICyritiaLogger _cyritiaLogger;
        private readonly IFileStorageWrapper _fileStorage;
        private readonly ICache _cache;

        public AttachmentFactory(Lazy<IAttachmentHelperFactory> attachmentHelperFactory, Lazy<ISingleFileStorageCacheFactory> singleFileStorageCacheFactory, IOrderDataStructure orderDataStructureDataSource, ICyritiaLogger cyritiaLogger, IFileStorageWrapper fileStorage, ICache cache)
        {
            _attachmentHelperFactory = attachmentHelperFactory;
            _singleFileStorageCacheFactory = singleFileStorageCacheFactory;
            _orderDataStructureDataSource = orderDataStructureDataSource;
            _cyritiaLogger = cyritiaLogger;
            _fileStorage = fileStorage;
            _cache = cache;
        }

        public Attachment Create()
        {
            return new Attachment(_attachmentHelperFactory.Value, this, _singleFileStorageCacheFactory.Value, _orderDataStructureDataSource, _cyritiaLogger, _fileStorage, _cache);
        }

        /// <summary>
        /// Attachment.Copy calls this with the target delivery. A supplied model is loaded right
        /// away; otherwise none is loaded.
        /// </summary>
        public Attachment Create(Delivery parent, DeliveryAttachment? model = null)
        {
            return new Attachment(_attachmentHelperFactory.Value, this, _singleFileStorageCacheFactory.Value, _orderDataStructureDataSource, _cyritiaLogger, _fileStorage, _cache, parent, model);
        }
    }
}
