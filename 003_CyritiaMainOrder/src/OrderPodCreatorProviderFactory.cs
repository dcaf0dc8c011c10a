using Cyritia.Main.Order.Data;
using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.Utility;
using System;
using Cyritia.Main.Common;

namespace Cyritia.Main.Order
{
    /// <summary>
    /// This Class Can Create a <see cref="OrderPodCreatorProvider"/>.
    /// </summary>
    public class OrderPodCreatorProviderFactory : IOrderPodCreatorProviderFactory
    {
        #region Private Members


        /// <summary>
        /// Used to create <see cref="POD"/>.
        /// </summary>
        private readonly Lazy<IPODFactory> _dataPODFactory;

        /// <summary>
        /// Used to create <see cref="Cyritia.Main.Order.Data.ProofOfDeliveryAttachment"/>.
        /// </summary>
        private readonly Lazy<IProofOfDeliveryAttachmentFactory> _proofOfDeliveryAttachmentFactory;

        /// <summary>
        /// Used to create <see cref="Delivery"/>.
        /// </summary>
        private readonly Lazy<IDeliveryFactory> _dataOrderDeliveryFactory;

        /// <summary>
        /// For reading attachment stored in <see cref="Cyritia.Main.Model.FileStorageFile"/>.
        /// </summary>
        private readonly IFileStorageFiles _fileStorageFilesDataSource;

        /// <summary>
        /// See <see cref="ICyritiaLogger"/>.
        /// </summary>
        private readonly ICyritiaLogger _cyritiaLogger;

        /// <summary>
        /// Reads from <see cref="ICache"/>.
        /// </summary>
        private readonly ICache _cache;

        #endregion

        /// <summary>
        /// Provide parameters need to create an <see cref="OrderPodCreatorProvider"/>.
        /// </summary>
        /// <param name="dataPODFactory">Used to create <see cref="POD"/>.</param>
        /// <param name="proofOfDeliveryAttachmentFactory">Used to create <see cref="Cyritia.Main.Order.Data.ProofOfDeliveryAttachment"/>.</param>
        /// <param name="dataOrderDeliveryFactory">Used to create <see cref="Delivery"/>.</param>
        /// <param name="fileStorageFilesDataSource">For reading attachment stored in <see cref="Cyritia.Main.Model.FileStorageFile"/>.</param>
        /// <param name="cyritiaLogger">See <see cref="ICyritiaLogger"/>.</param>
        /// <param name="cache">Reads from <see cref="ICache"/></param>
        public OrderPodCreatorProviderFactory(
            Lazy<IPODFactory> dataPODFactory,
            Lazy<IProofOfDeliveryAttachmentFactory> proofOfDeliveryAttachmentFactory,
            Lazy<IDeliveryFactory> dataOrderDeliveryFactory,
            IFileStorageFiles fileStorageFilesDataSource,
            ICyritiaLogger cyritiaLogger,
            ICache cache)
        {
            // The three factories stay lazy until Create; the file source, logger and cache are
            // passed through as they are.
            _dataPODFactory = dataPODFactory;
            _proofOfDeliveryAttachmentFactory = proofOfDeliveryAttachmentFactory;
            _dataOrderDeliveryFactory = dataOrderDeliveryFactory;
            _fileStorageFilesDataSource = fileStorageFilesDataSource;
            _cyritiaLogger = cyritiaLogger;
            _cache = cache;
        }

        /// <summary>
        /// Method to create a <see cref="OrderPodCreatorProvider"/>.
        /// </summary>
        /// <returns><see cref="OrderPodCreatorProvider"/></returns>
        public OrderPodCreatorProvider Create()
        {

            // Each call builds a new provider, resolving the lazy factories on the first call. The
            // file source, logger and cache instances are shared by every provider.
            return new OrderPodCreatorProvider(
            _dataPODFactory.Value,
            _proofOfDeliveryAttachmentFactory.Value,
            _dataOrderDeliveryFactory.Value,
            _fileStorageFilesDataSource,
            _cyritiaLogger,
            _cache);

        }
    }
}
