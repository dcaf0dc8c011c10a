/*
 * Wraps one DeliveryAttachment row of a delivery. Each settable property writes through to the
 * model; only when the value actually changes does it set DataChanged and raise notifications,
 * which include dependent properties such as Office, FFT_Name and FileStorageFileType. Rows come
 * in through Load, either from a given model or fetched by office and attachment id. They go out
 * through SaveToDB or DeleteFromDB, whose Save and PerformDelete wrappers turn
 * ErrorSavingException into a logged false. File content and the original name are pulled through
 * a per-instance SingleFileStorageCache. The invoice and web flags fall back from the attachment
 * to its file type and then its office in the cache.
 */
using Microsoft.VisualBasic;
using NodaTime;
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Common.FileStorage;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.Utility;
using DataRow = System.Data.DataRow;
using X = Cyritia.Main.Common.FileStorage.FileStorageWrapper.FileStorageResult;
using FileStorageFileType = Cyritia.Main.Common.CacheItems.SelectableItems.FileStorageFileType;
using Office = Cyritia.Main.Common.CacheItems.SelectableItems.Office;


namespace Cyritia.Main.Order.Data
{
    [ClassAccess(AOB_AccessObject.Attachment)]
    public class Attachment : OrderDataItem<DeliveryAttachment>
    {
        protected readonly IAttachmentHelperFactory _attachmentHelperFactory;
        protected readonly IAttachmentFactory _dataAttachmentFactory;
        protected readonly ISingleFileStorageCacheFactory _singleFileStorageCacheFactory;
        protected readonly IFileStorageWrapper _fileStorage;
        protected readonly ICache _cache;
        protected readonly IOrderDataStructure _orderDataStructureDataSource;
        /// <summary>
        /// The as-cast gives null when Parent is not a Delivery; the setter simply replaces Parent.
        /// </summary>
        public Delivery Delivery { get => (Parent as Delivery)!; set => Parent = value; }
        /// <summary>
        /// Generic id hook of the base type, mapped onto DEA_Id so that base logic and Load work
        /// with the attachment id.
        /// </summary>
        public override int XXX_Id
        {
            get => DEA_Id;
            set => DEA_Id = value;
        }
        /// <summary>
        /// Changing the office also raises Office, so bindings re-read the cached office for the
        /// new id.
        /// </summary>
        public override int OFF_Id
        {
            get => _model.OFF_Id;
            set
            {
                if (_model.OFF_Id != value)
                {
                    _model.OFF_Id = value;
                    DataChanged = true;
                    OnPropertyChanged(nameof(OFF_Id));
                    OnPropertyChanged(nameof(Office));
                }
            }
        }
        public int DEA_Id
        {
            get => _model.DEA_Id;
            set
            {
                if (_model.DEA_Id != value)
                {
                    _model.DEA_Id = value;
                    DataChanged = true;
                    OnPropertyChanged(nameof(DEA_Id));
                }
            }
        }
        public int DEA_DEL_Id
        {
            get => _model.DEA_DEL_Id;
            set
            {
                if (_model.DEA_DEL_Id != value)
                {
                    _model.DEA_DEL_Id = value;
                    DataChanged = true;
                    OnPropertyChanged(nameof(DEA_DEL_Id));
                }
            }
        }
        public int DEA_FSF_Id
        {
            get => _model.DEA_FSF_Id;
            set
            {
                if (_model.DEA_FSF_Id != value)
                {
                    _model.DEA_FSF_Id = value;
                    DataChanged = true;
                    OnPropertyChanged(nameof(DEA_FSF_Id));
                }
            }
        }
        /// <summary>
        /// FFT_Name and FileStorageFileType are both derived from the file type id, so both are
        /// announced as changed along with it.
        /// </summary>
        public int DEA_FFT_Id
        {
            get => _model.DEA_FFT_Id;
            set
            {
                if (_model.DEA_FFT_Id != value)
                {
                    _model.DEA_FFT_Id = value;
                    DataChanged = true;
                    OnPropertyChanged(nameof(DEA_FFT_Id));
                    OnPropertyChanged(nameof(FFT_Name));
                    OnPropertyChanged(nameof(FileStorageFileType));
                }
            }
        }
        /// <summary>
        /// Per-instance file cache, created in the constructor that takes a parent; FileStorageFile
        /// reads file name and content through it.
        /// </summary>
        public SingleFileStorageCache _fileStorageCache { get; set; }
         
        
        public string DEA_Comment
        {
            get => _model.DEA_Comment;
            set
            {
                if (_model.DEA_Comment != value)
                {
                    _model.DEA_Comment = value;
                    DataChanged = true;
                    OnPropertyChanged(nameof(DEA_Comment));
                }
            }
        }
        public string DEA_TextData
        {
            get => _model.DEA_TextData;
            set
            {
                if (_model.DEA_TextData != value)
                {
                    _model.DEA_TextData = value;
                    DataChanged = true;
                    OnPropertyChanged(nameof(DEA_TextData));
                }
            }
        }
        public DateTime? DEA_CreateTime
        {
            get => _model.DEA_CreateTime;
            set
            {
                if (_model.DEA_CreateTime != value)
                {
                    _model.DEA_CreateTime = value;
                    DataChanged = true;
                    OnPropertyChanged(nameof(DEA_CreateTime));
                }
            }
        }
        /// <summary>
        /// Read-only, so the guid comes only from a loaded model; DownloadLink embeds it as the
        /// document id.
        /// </summary>
        public string? DEA_Guid => _model.DEA_Guid;
        public bool DEA_NoExport
        {
            get => _model.DEA_NoExport;
            set
            {
                if (_model.DEA_NoExport != value)
                {
                    _model.DEA_NoExport = value;
                    DataChanged = true;
                    OnPropertyChanged(nameof(DEA_NoExport));
                }
            }
        }
        public bool? DEA_ShowOnWeb // from attachment or file storage file type
        {
            get => _model.DEA_ShowOnWeb;
            set
            {
                if (_model.DEA_ShowOnWeb != value)
                {
                    _model.DEA_ShowOnWeb = value;
                    DataChanged = true;
                    OnPropertyChanged(nameof(DEA_ShowOnWeb));
                }
            }
        }
        public bool? DEA_IncludeWithInvoice // from attachment or file storage file type or office
        {
            get => _model.DEA_IncludeWithInvoice;
            set
            {
                if (_model.DEA_IncludeWithInvoice != value)
                {
                    _model.DEA_IncludeWithInvoice = value;
                    DataChanged = true;
                    OnPropertyChanged(nameof(DEA_IncludeWithInvoice));
                }
            }
        }
        /// <summary>
        /// Looks up the file type name in the cache by office and type id, so its result changes
        /// whenever either id changes.
        /// </summary>
        public string? FFT_Name => ((ICacheItemList)_cache.FileStorageFileTypes).GetName(OFF_Id, DEA_FFT_Id); 
        public string? DEA_OrderId
        {
            get => _model.DEA_OrderId;
            set
            {
                if (_model.DEA_OrderId != value)
                {
                    _model.DEA_OrderId = value;
                    DataChanged = true;
                    OnPropertyChanged(nameof(DEA_OrderId));
                }
            }
        }
        public string? DEA_FreightBill
        {
            get => _model.DEA_FreightBill;
            set
            {
                if (_model.DEA_FreightBill != value)
                {
                    _model.DEA_FreightBill = value;
                    DataChanged = true;
                    OnPropertyChanged(nameof(DEA_FreightBill));
                }
            }
        }
        public string? DEA_ExternalId
        {
            get => _model.DEA_ExternalId;
            set
            {
                if (_model.DEA_ExternalId != value)
                {
                    _model.DEA_ExternalId = value;
                    DataChanged = true;
                    OnPropertyChanged(nameof(DEA_ExternalId));
                }
            }
        }
        public string? DEA_PackageId
        {
            get => _model.DEA_PackageId;
            set
            {
                if (_model.DEA_PackageId != value)
                {
                    _model.DEA_PackageId = value;
                    DataChanged = true;
                    OnPropertyChanged(nameof(DEA_PackageId));
                }
            }
        }

        /// <summary>
        /// Three-level fallback: an explicit attachment flag wins, then the file type's flag, then
        /// the office's setting for untyped attachments. Example: with DEA_IncludeWithInvoice null
        /// and a file type whose FFD_IncludeWithInvoice is true, the result is true whatever the
        /// office says. The last step expects the office for OFF_Id to be present in the cache.
        /// </summary>
        public bool IncludeWithInvoice => DEA_IncludeWithInvoice ?? FileStorageFileType?.FFD_IncludeWithInvoice ?? (Office!.OFF_InvoiceIncludeUntypedAttachments);
        /// <summary>
        /// Same precedence as IncludeWithInvoice, but the chain ends in false instead of an office
        /// setting.
        /// </summary>
        public bool ShowOnWeb => DEA_ShowOnWeb ?? FileStorageFileType?.FFD_ShowOnWeb ?? false;

        public Office? Office => _cache.Offices.GetSingle(OFF_Id);
        public FileStorageFileType? FileStorageFileType => _cache.FileStorageFileTypes.GetSingle(OFF_Id, DEA_FFT_Id, true);
        /// <summary>
        /// Stores its dependencies and then always throws, so no usable instance comes from this
        /// constructor; its exception text says it exists only to allow generic use.
        /// </summary>
        public Attachment(IAttachmentHelperFactory attachmentHelperFactory, IAttachmentFactory dataAttachmentFactory, ISingleFileStorageCacheFactory singleFileStorageCacheFactory, IOrderDataStructure orderDataStructureDataSource, ICyritiaLogger cyritiaLogger, IFileStorageWrapper fileStorage, ICache cache) : base(cyritiaLogger, null)
        {
            _attachmentHelperFactory = attachmentHelperFactory;
            _dataAttachmentFactory = dataAttachmentFactory;
            _singleFileStorageCacheFactory = singleFileStorageCacheFactory;
            _orderDataStructureDataSource = orderDataStructureDataSource;
            _fileStorage = fileStorage;
            _cache = cache;
            throw new Exception("Do not use, only to allow generic");
        }
        /// <summary>
        /// The working constructor: it creates the file storage cache first and loads the model
        /// only when one is given.
        /// </summary>
        public Attachment(IAttachmentHelperFactory attachmentHelperFactory, IAttachmentFactory dataAttachmentFactory, ISingleFileStorageCacheFactory singleFileStorageCacheFactory, IOrderDataStructure orderDataStructureDataSource, ICyritiaLogger cyritiaLogger, IFileStorageWrapper fileStorage, ICache cache, Delivery parent, DeliveryAttachment? model = null) : base(cyritiaLogger, parent)
        {
            _attachmentHelperFactory = attachmentHelperFactory;
            _dataAttachmentFactory = dataAttachmentFactory;
            _singleFileStorageCacheFactory = singleFileStorageCacheFactory;
            _orderDataStructureDataSource = orderDataStructureDataSource;
            _fileStorage = fileStorage;
            _cache = cache;
            _fileStorageCache = _singleFileStorageCacheFactory.Create();

            if (model is not null)
            {
                Load(model);
            }

        }
        /// <summary>
        /// Fetches the row for the given office and attachment id and loads it into a fresh
        /// DeliveryAttachment. When the data set is empty it returns false and leaves the current
        /// model untouched.
        /// </summary>
        public bool Load(int OFF_Id, int DEA_Id)
        {
            System.Data.DataSet dataSet = _orderDataStructureDataSource.GetAttachment(OFF_Id, DEA_Id);

            if (Util.DataSetEmpty(dataSet))
                return false;

            DeliveryAttachment deliveryAttachment = new();
            deliveryAttachment.Load(dataSet.Tables[0].Rows[0]);

            if (deliveryAttachment is null)
                return false;

            Load(deliveryAttachment);
            return true;
        }

        /// <summary>
        /// Replaces the model wholesale without touching DataChanged. It also records the loaded id
        /// as XXX_Id_Database, the id the row had when it was read.
        /// </summary>
        internal override void Load(DeliveryAttachment model)
        {
            _model = model;
            XXX_Id_Database = XXX_Id;
        }

        /// <summary>
        /// Only ErrorSavingException is caught and reported as a logged false; any other exception
        /// from the data layer reaches the caller.
        /// </summary>
        public bool Save()
        {
            try
            {
                SaveToDB();
                return true;
            }
            catch (ErrorSavingException ex)
            {
                _cyritiaLogger.LogError(ex);
                return false;
            }
        }
        /// <summary>
        /// The data layer returns the row id, with zero meaning failure. On success that id is
        /// written back, so a new attachment with DEA_Id 0 takes its saved id. Because assigning
        /// DEA_Id itself sets DataChanged, the reset to false has to come after it.
        /// </summary>
        [MethodAccess(ACL_AccessLevel.Modify)]
        protected void SaveToDB()
        {
            int retValue = _orderDataStructureDataSource.SaveAttachment( OFF_Id, DEA_Id, DEA_DEL_Id, DEA_FSF_Id, DEA_FFT_Id, DEA_Comment, DEA_TextData, DEA_NoExport, DEA_ShowOnWeb, DEA_IncludeWithInvoice, DEA_OrderId, DEA_FreightBill, DEA_ExternalId, DEA_PackageId, FSF_OriginalFileName!);
            if (retValue == 0)
                throw new ErrorSavingException(true, nameof(_orderDataStructureDataSource.SaveAttachment));
            DEA_Id = retValue;
            DataChanged = false;
        }

        /// <summary>
        /// Mirrors Save: a failed delete is logged and reported as false, while other exceptions
        /// propagate.
        /// </summary>
        public bool PerformDelete()
        {
            try
            {
                DeleteFromDB();
                return true;
            }
            catch (ErrorSavingException ex)
            {
                _cyritiaLogger.LogError(ex);
                return false;
            }
        }


        /// <summary>
        /// Requires the Delete access level; a false result from the data layer becomes an
        /// ErrorSavingException.
        /// </summary>
        [MethodAccess(ACL_AccessLevel.Delete)]
        public void DeleteFromDB()
        {
            if (!_orderDataStructureDataSource.DeleteAttachment(OFF_Id, DEA_Id))
                throw new ErrorSavingException(true, nameof(_orderDataStructureDataSource.DeleteAttachment));
        }

        /// <summary>
        /// Builds a new attachment under the target delivery and lets AttachmentHelper copy the
        /// fields and the stored file, which is saved under newFileName. The copy is not written to
        /// the database here.
        /// </summary>
        public Attachment Copy(Delivery target, CopyMode mode, string newFileName)
        {
            Attachment copy = _dataAttachmentFactory.Create(target);
            AttachmentHelper helper = _attachmentHelperFactory.Create();
            helper.Copy(this, copy, mode, newFileName);
            return copy;
        }

        /// <summary>
        /// Asks file storage to fetch and open the stored file identified by this office and
        /// DEA_FSF_Id.
        /// </summary>
        public FileStorageWrapper.FileStorageResult OpenFromArchive()
        {
            return _fileStorage.GetAndOpenRunFile(OFF_Id, DEA_FSF_Id);
        }

        /// <summary>
        /// Null-forgiving view of AttachmentData, which is null when no file is found.
        /// </summary>
        public byte[] DEA_AttachmentData => AttachmentData!;

        /// <summary>
        /// Reading this property has side effects. A found file overwrites FSF_OriginalFileName,
        /// which sets DataChanged when the name differs. Its data is also kept in the model if the
        /// model had none, so later reads pass that data to the cache.
        /// </summary>
        public FileStorageData? FileStorageFile
        {
            get
            {
                var ret = _fileStorageCache.GetFile(OFF_Id, DEA_FSF_Id, _model.FSF_OriginalFileName, _model.FSF_Data);
                if (ret is not null)
                {
                    FSF_OriginalFileName = ret.FileName;
                    if (_model.FSF_Data is null && ret.Data is not null)
                        _model.FSF_Data = ret.Data;
                }
                return ret;
            }
        }
        public byte[]? AttachmentData => FileStorageFile?.Data;

        public string? FSF_OriginalFileName
        {
            get => _model.FSF_OriginalFileName;
            set
            {
                if (_model.FSF_OriginalFileName != value)
                {
                    _model.FSF_OriginalFileName = value;
                    OnPropertyChanged(nameof(FSF_OriginalFileName));
                    DataChanged = true;
                }
            }
        }

        public string? FileName => FSF_OriginalFileName;

        /// <summary>
        /// Path.GetExtension returns the extension with its leading dot, an empty string when there
        /// is none, and null for a null name.
        /// </summary>
        public string? FileExtension => Path.GetExtension(FSF_OriginalFileName!);

        /// <summary>
        /// Appends a slash when the office base URL lacks one, so DownloadLink can add its relative
        /// path directly. It expects the office to be present in the cache.
        /// </summary>
        public string AttachmentBaseUrl
        {
            get
            {
                string url = _cache.Offices.GetSingle(OFF_Id)!.OFF_InternetBaseUrl;
                if (!url.EndsWith('/'))
                    return url + '/';
                return url;
            }
        }
        /// <summary>
        /// Joins the base URL, the Documents path, DEA_Guid as the id and Type=1, and ends with
        /// Environment.NewLine.
        /// </summary>
        public string DownloadLink
        {
            get
            {
                return AttachmentBaseUrl + "Documents/?id=" + DEA_Guid + "&Type=1" + Environment.NewLine;
            }
        }
    }
}
