/*
 * Wraps one supplier bill export configuration from the cache model as a bindable item for an
 * office. Id, Order, Name and Active live in members of the CacheItem base, while the export
 * settings, email options, FTP connection details, transform template and free-form settings text
 * are read from and written to the wrapped _model. GetData asks an ICache data source for the
 * office's records, and Load pushes each field of a fetched model through the private setters,
 * which compare first and raise a change notification under the property's own name only when the
 * value differs. Unlike Supplier, this item takes no cache in its constructor and resolves no
 * related items.
 */
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Server.Interfaces;
using System.Collections.Generic;

namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
    public class SupplierBillExport : CacheItem<Model.Cache.SupplierBillExport>
    {
        #region Properties

        /// <summary>
        /// Backed by the base Id, so the generic identifier and SES_Id always agree.
        /// </summary>
        public int SES_Id
        {
            get { return Id; }
            private set { if (Id != value) { Id = value; OnPropertyChanged("SES_Id"); } }
        }

        /// <summary>
        /// Every _model-backed setter follows one pattern: compare, write, then notify, so handlers
        /// see the new value and an unchanged assignment raises nothing.
        /// </summary>
        public int SES_SET_Id
        {
            get { return _model.SES_SET_Id; }
            private set { if (_model.SES_SET_Id != value) { _model.SES_SET_Id = value; OnPropertyChanged("SES_SET_Id"); } }
        }

        public int SES_IEM_Id
        {
            get { return _model.SES_IEM_Id; }
            private set { if (_model.SES_IEM_Id != value) { _model.SES_IEM_Id = value; OnPropertyChanged("SES_IEM_Id"); } }
        }

        public int SES_REP_Id_Email
        {
            get { return _model.SES_REP_Id_Email; }
            private set { if (_model.SES_REP_Id_Email != value) { _model.SES_REP_Id_Email = value; OnPropertyChanged("SES_REP_Id_Email"); } }
        }

        /// <summary>
        /// Backed by the base Order, filled from the model's generic Order member.
        /// </summary>
        public int SES_Order
        {
            get { return Order; }
            private set { if (Order != value) { Order = value; OnPropertyChanged("SES_Order"); } }
        }

        /// <summary>
        /// Backed by the base Name rather than _model.
        /// </summary>
        public string SES_Name
        {
            get { return Name; }
            private set { if (Name != value) { Name = value; OnPropertyChanged("SES_Name"); } }
        }

        /// <summary>
        /// Strings compare by value with !=, case-sensitively; null and an empty string count as
        /// different, so switching between them notifies.
        /// </summary>
        public string SES_Encoding
        {
            get { return _model.SES_Encoding; }
            private set { if (_model.SES_Encoding != value) { _model.SES_Encoding = value; OnPropertyChanged("SES_Encoding"); } }
        }

        public string SES_FileName
        {
            get { return _model.SES_FileName; }
            private set { if (_model.SES_FileName != value) { _model.SES_FileName = value; OnPropertyChanged("SES_FileName"); } }
        }

        public string SES_ArchiveFolder
        {
            get { return _model.SES_ArchiveFolder; }
            private set { if (_model.SES_ArchiveFolder != value) { _model.SES_ArchiveFolder = value; OnPropertyChanged("SES_ArchiveFolder"); } }
        }

        public string SES_ExternalCode
        {
            get { return _model.SES_ExternalCode; }
            private set { if (_model.SES_ExternalCode != value) { _model.SES_ExternalCode = value; OnPropertyChanged("SES_ExternalCode"); } }
        }

        public string SES_ApiToken
        {
            get { return _model.SES_ApiToken; }
            private set { if (_model.SES_ApiToken != value) { _model.SES_ApiToken = value; OnPropertyChanged("SES_ApiToken"); } }
        }

        /// <summary>
        /// Each boolean notifies only when it flips; reloading the same true or false is silent.
        /// </summary>
        public bool SES_EmailUseOutlook
        {
            get { return _model.SES_EmailUseOutlook; }
            private set { if (_model.SES_EmailUseOutlook != value) { _model.SES_EmailUseOutlook = value; OnPropertyChanged("SES_EmailUseOutlook"); } }
        }

        public bool SES_EmailUseOfficeAddressAsSender
        {
            get { return _model.SES_EmailUseOfficeAddressAsSender; }
            private set { if (_model.SES_EmailUseOfficeAddressAsSender != value) { _model.SES_EmailUseOfficeAddressAsSender = value; OnPropertyChanged("SES_EmailUseOfficeAddressAsSender"); } }
        }

        public string SES_FtpUserName
        {
            get { return _model.SES_FtpUserName; }
            private set { if (_model.SES_FtpUserName != value) { _model.SES_FtpUserName = value; OnPropertyChanged("SES_FtpUserName"); } }
        }

        public string SES_FtpPassword
        {
            get { return _model.SES_FtpPassword; }
            private set { if (_model.SES_FtpPassword != value) { _model.SES_FtpPassword = value; OnPropertyChanged("SES_FtpPassword"); } }
        }

        public string SES_FtpURL
        {
            get { return _model.SES_FtpURL; }
            private set { if (_model.SES_FtpURL != value) { _model.SES_FtpURL = value; OnPropertyChanged("SES_FtpURL"); } }
        }

        public string SES_FtpUploadFolder
        {
            get { return _model.SES_FtpUploadFolder; }
            private set { if (_model.SES_FtpUploadFolder != value) { _model.SES_FtpUploadFolder = value; OnPropertyChanged("SES_FtpUploadFolder"); } }
        }

        public string SES_FtpUploadTargetFolder
        {
            get { return _model.SES_FtpUploadTargetFolder; }
            private set { if (_model.SES_FtpUploadTargetFolder != value) { _model.SES_FtpUploadTargetFolder = value; OnPropertyChanged("SES_FtpUploadTargetFolder"); } }
        }

        public bool SES_FtpUseActiveFtp
        {
            get { return _model.SES_FtpUseActiveFtp; }
            private set { if (_model.SES_FtpUseActiveFtp != value) { _model.SES_FtpUseActiveFtp = value; OnPropertyChanged("SES_FtpUseActiveFtp"); } }
        }

        public bool SES_FtpUseSecureFtp
        {
            get { return _model.SES_FtpUseSecureFtp; }
            private set { if (_model.SES_FtpUseSecureFtp != value) { _model.SES_FtpUseSecureFtp = value; OnPropertyChanged("SES_FtpUseSecureFtp"); } }
        }

        public string SES_TransformTemplate
        {
            get { return _model.SES_TransformTemplate; }
            private set { if (_model.SES_TransformTemplate != value) { _model.SES_TransformTemplate = value; OnPropertyChanged("SES_TransformTemplate"); } }
        }

        public bool SES_OneFilePerBill
        {
            get { return _model.SES_OneFilePerBill; }
            private set { if (_model.SES_OneFilePerBill != value) { _model.SES_OneFilePerBill = value; OnPropertyChanged("SES_OneFilePerBill"); } }
        }

        public bool SES_ServiceAccount
        {
            get { return _model.SES_ServiceAccount; }
            private set { if (_model.SES_ServiceAccount != value) { _model.SES_ServiceAccount = value; OnPropertyChanged("SES_ServiceAccount"); } }
        }

        public bool SES_AttachPDF
        {
            get { return _model.SES_AttachPDF; }
            private set { if (_model.SES_AttachPDF != value) { _model.SES_AttachPDF = value; OnPropertyChanged("SES_AttachPDF"); } }
        }

        /// <summary>
        /// This flag and SES_EmailAddressAllBills are independent values here; neither setter reads
        /// or changes the other.
        /// </summary>
        public bool SES_UseSameEmailAddressForAllBills
        {
            get { return _model.SES_UseSameEmailAddressForAllBills; }
            private set { if (_model.SES_UseSameEmailAddressForAllBills != value) { _model.SES_UseSameEmailAddressForAllBills = value; OnPropertyChanged("SES_UseSameEmailAddressForAllBills"); } }
        }

        public string SES_EmailAddressAllBills
        {
            get { return _model.SES_EmailAddressAllBills; }
            private set { if (_model.SES_EmailAddressAllBills != value) { _model.SES_EmailAddressAllBills = value; OnPropertyChanged("SES_EmailAddressAllBills"); } }
        }

        /// <summary>
        /// Held as a single string; this class only compares and stores it and does not parse it.
        /// </summary>
        public string SES_Settings
        {
            get { return _model.SES_Settings; }
            private set { if (_model.SES_Settings != value) { _model.SES_Settings = value; OnPropertyChanged("SES_Settings"); } }
        }

        /// <summary>
        /// Writes the base Active flag; Load feeds it from the model's IsActive.
        /// </summary>
        public bool SES_Active
        {
            get { return Active; }
            private set { if (Active != value) { Active = value; OnPropertyChanged("SES_Active"); } }
        }

        #endregion

        /// <summary>
        /// Uses only its arguments: it asks the given data source for the office's export records,
        /// passing ids through to narrow the result to specific records.
        /// </summary>
        public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds = null, List<int> ids = null)
        {
            return cacheDataSource.GetSupplierBillExports(OFF_Id, ids);
        }

        /// <summary>
        /// Assigns in the order the properties are declared; that order does not affect the stored
        /// values, since every setter touches only its own member, but it is the order in which
        /// change notifications fire.
        /// </summary>
        public override void Load(Model.Cache.SupplierBillExport model)
        {
            // Assigned directly rather than through a notifying wrapper in this class.
            OFF_Id = model.OFF_Id;
            SES_Id = model.Id;
            SES_SET_Id = model.SES_SET_Id;
            SES_IEM_Id = model.SES_IEM_Id;
            SES_REP_Id_Email = model.SES_REP_Id_Email;
            SES_Order = model.Order;
            SES_Name = model.Name;
            SES_Encoding = model.SES_Encoding;
            SES_FileName = model.SES_FileName;
            SES_ArchiveFolder = model.SES_ArchiveFolder;
            SES_ExternalCode = model.SES_ExternalCode;
            SES_ApiToken = model.SES_ApiToken;
            SES_EmailUseOutlook = model.SES_EmailUseOutlook;
            SES_EmailUseOfficeAddressAsSender = model.SES_EmailUseOfficeAddressAsSender;
            SES_FtpUserName = model.SES_FtpUserName;
            SES_FtpPassword = model.SES_FtpPassword;
            SES_FtpURL = model.SES_FtpURL;
            SES_FtpUploadFolder = model.SES_FtpUploadFolder;
            SES_FtpUploadTargetFolder = model.SES_FtpUploadTargetFolder;
            SES_FtpUseActiveFtp = model.SES_FtpUseActiveFtp;
            SES_FtpUseSecureFtp = model.SES_FtpUseSecureFtp;
            SES_TransformTemplate = model.SES_TransformTemplate;
            SES_OneFilePerBill = model.SES_OneFilePerBill;
            SES_ServiceAccount = model.SES_ServiceAccount;
            SES_AttachPDF = model.SES_AttachPDF;
            SES_UseSameEmailAddressForAllBills = model.SES_UseSameEmailAddressForAllBills;
            SES_EmailAddressAllBills = model.SES_EmailAddressAllBills;
            SES_Settings = model.SES_Settings;
            // The model's IsActive becomes the base Active flag.
            SES_Active = model.IsActive;
        }
    }
}
