using Cyritia.Main.AdjustedTime;
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.FileStorage.Retriever.Core;
using Cyritia.Main.Model;
using Cyritia.Main.Order.Data;
using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.Utility;
using System;
using System.Linq;
using Office = Cyritia.Main.Common.CacheItems.SelectableItems.Office;

namespace Cyritia.Main.Order
{
    /// <summary>
    /// Provides a method for creating/saving an <see cref="POD"/>.
    /// </summary>
    public class OrderPodCreatorProvider : IOrderPodCreatorProvider
    {
        #region Protected Members

        /// <summary>
        /// Creates <see cref="POD"/>.
        /// </summary>
        protected readonly IPODFactory _dataPODFactory;

        /// <summary>
        /// Creates <see cref="ProofOfDeliveryAttachment"/>.
        /// </summary>
        protected readonly IProofOfDeliveryAttachmentFactory _proofOfDeliveryAttachmentFactory;

        /// <summary>
        /// Creates <see cref="Delivery"/>.
        /// </summary>
        protected readonly IDeliveryFactory _dataOrderDeliveryFactory;

        /// <summary>
        /// See <see cref="ICyritiaLogger"/>.
        /// </summary>
        protected readonly ICyritiaLogger _cyritiaLogger;

        /// <summary>
        /// Reads from <see cref="ICache"/>.
        /// </summary>
        protected readonly ICache _cache;

        /// <summary>
        /// Gets file storage files.
        /// </summary>
        protected readonly IFileStorageFiles _fileStorageFilesDataSource;

        #endregion

        #region Public Methods

        /// <summary>
        /// Generates a <see cref="POD"/> for the file type of the file storage file of the delivery attachment
        /// and saves it back to the database.
        /// </summary>
        /// <param name="OFF_Id">Used to get a specific file storage file.</param>
        /// <param name="DEA_Id">Used to get a sepcifice file storage file and if specified it will be included on the pod.</param>
        /// <param name="DEL_Id">Used to get a specific delivery record.</param>
        /// <returns>True if the POD was saved.
        /// </returns>
        public bool CreateAndSavePodForDeliveryAttachment(int OFF_Id, int DEA_Id, int DEL_Id)
        {
            // Looks up the stored file through the delivery attachment Id. A missing file, or one
            // with no file type, returns false without attempting a POD.
            FileStorageFile fileStorageFile = _fileStorageFilesDataSource.GetSingleByDEA_Id(OFF_Id, DEA_Id);

            return fileStorageFile != null && fileStorageFile.FSF_FFT_Id != 0
                && CreateAndSavePodForFileStorageFileType(OFF_Id, DEA_Id, fileStorageFile.FSF_FFT_Id, DEL_Id);
        }

        /// <summary>
        /// Same as the attachment overload, but the file is found by its own Id. DEA_Id is still
        /// passed on, so the POD can be linked to an attachment.
        /// </summary>
        public bool CreateAndSavePodForFileStorageFile(int OFF_Id, int DEA_Id, int FSF_Id, int DEL_Id)
        {
            FileStorageFile fileStorageFile = _fileStorageFilesDataSource.GetSingle(OFF_Id, FSF_Id);

            return fileStorageFile != null && fileStorageFile.FSF_FFT_Id != 0
                && CreateAndSavePodForFileStorageFileType(OFF_Id, DEA_Id, fileStorageFile.FSF_FFT_Id, DEL_Id);
        }

        public bool CreateAndSavePodForFileStorageFileType(int OFF_Id, int DEA_Id, int FFT_Id, int DEL_Id)
        {
            try
            {
                // A zero office, file type or delivery Id returns false before any lookup. A zero
                // DEA_Id is allowed and only skips the attachment link.
                if (OFF_Id == 0 || FFT_Id == 0 || DEL_Id == 0)
                {
                    return false;
                }

                var fileStorageFileType = _cache.FileStorageFileTypes.GetSingle(OFF_Id, FFT_Id);

                // Get the attachments POT
                if (fileStorageFileType == null)
                {
                    return false;
                }
                // A file type with no mapped POD type produces no POD.
                if (fileStorageFileType.FFD_POT_Id == 0)
                {
                    return false;
                }

                Cyritia.Main.Order.Data.Delivery delivery = _dataOrderDeliveryFactory.Create();
                // The delivery is loaded first because the POD and attachment factories are
                // created against it.
                delivery.Load(OFF_Id, DEL_Id);

                Cyritia.Main.Order.Data.POD pod = _dataPODFactory.Create(delivery);
                pod.OFF_Id = OFF_Id;
                pod.POD_DEL_Id = DEL_Id;
                pod.POD_POT_Id = fileStorageFileType.FFD_POT_Id;
                pod.POD_DateTime = Time.Now;
                // The POD name comes from terminology, not from the file, so every attachment POD
                // gets the same label.
                pod.POD_Name = TerminologyProvider.GetTerminology("FSP_TXT_Attachment");
                delivery.PODs.Add(pod, false);

                // attach the file storage record

                if (DEA_Id != 0)
                {
                    Cyritia.Main.Order.Data.ProofOfDeliveryAttachment pda = _proofOfDeliveryAttachmentFactory.Create(delivery);
                    pda.OFF_Id = OFF_Id;
                    pda.PDA_DEA_Id = DEA_Id;
                    pod.ProofOfDeliveryAttachments.Add(pda, false);
                }

                Office office = _cache.Offices.GetSingle(OFF_Id);
                // The POD is saved under the office's system user. If the office is not in the
                // cache, this throws and is logged below.
                pod.Save(office.OFF_USR_Id_System, false);

                return true;
            }
            catch (System.Exception e)
            {
                // Every failure, including load and save errors, is logged and reported only as
                // false, so callers cannot tell failures apart.
                _cyritiaLogger.LogError(e, "");
                return false;
            }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Create a <see cref="OrderPodCreatorProvider"/>.
        /// </summary>
        /// <param name="dataPODFactory">See <see cref="_dataPODFactory"/>.</param>
        /// <param name="proofOfDeliveryAttachmentFactory">See <see cref="_proofOfDeliveryAttachmentFactory"/>.</param>
        /// <param name="dataOrderDeliveryFactory">See <see cref="_dataOrderDeliveryFactory"/>.</param>
        /// <param name="fileStorageFilesDataSource">See <see cref="_fileStorageFilesDataSource"/>.</param>
        /// <param name="cyritiaLogger">See <see cref="_cyritiaLogger"/>.</param>
        /// <param name="cache">See <see cref="_cache"/>.</param>
        public OrderPodCreatorProvider(
            IPODFactory dataPODFactory,
            IProofOfDeliveryAttachmentFactory proofOfDeliveryAttachmentFactory,
            IDeliveryFactory dataOrderDeliveryFactory,
            IFileStorageFiles fileStorageFilesDataSource,
            ICyritiaLogger cyritiaLogger,
            ICache cache
            )
        {
            _dataPODFactory = dataPODFactory;
            _proofOfDeliveryAttachmentFactory = proofOfDeliveryAttachmentFactory;
            _dataOrderDeliveryFactory = dataOrderDeliveryFactory;
            _fileStorageFilesDataSource = fileStorageFilesDataSource;
            _cyritiaLogger = cyritiaLogger;
            _cache = cache;
        }

        #endregion
    }
}
