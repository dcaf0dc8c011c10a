#pragma warning disable CS8603, CS8618, CS8600, CS8629

namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
    using Microsoft.Extensions.DependencyInjection;
    using Cyritia.Main.Common.CacheItems.ImplementationV2;
    using Cyritia.Main.Model.Cache;
    using System.Collections.Generic;

    /// <summary>
    /// The generic argument fixes the model type that _model holds and that Load receives. Because
    /// every setter below is private, Load is the only member of this class that changes the
    /// values.
    /// </summary>
    public class InvoiceExport : Common.CacheItems.ImplementationV2.CacheItem<Model.Cache.InvoiceExport>
    {

        /// <summary>
        /// Aliases the inherited Id rather than a model field, so writing IES_Id changes the same
        /// value that base-class code reads as Id.
        /// </summary>
        public int IES_Id
        {
            get => this.Id;
            private set
            {
                // The inequality guard means reassigning the current value is a no-op. For
                // example, loading Id 12 twice raises one notification on the first load and none
                // on the second.
                if (this.Id != value)
                {
                    this.Id = value;
                    this.OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// The getter reads _model on every call, so a write made directly to the model object
        /// elsewhere shows up here at once, but without a notification from this class.
        /// </summary>
        public int IES_IET_Id
        {
            get => this._model.IES_IET_Id;
            private set
            {
                if (this._model.IES_IET_Id != value)
                {
                    // The field is written before the notification is raised, so a handler that
                    // reads IES_IET_Id back sees the new value, not the old one.
                    this._model.IES_IET_Id = value;
                    this.OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// This and the two following REP ids are kept as three separate integers. Nothing in this
        /// class links them or requires them to differ, so each one is compared and notified on its
        /// own.
        /// </summary>
        public int IES_REP_Id
        {
            get => this._model.IES_REP_Id;
            private set
            {
                if (this._model.IES_REP_Id != value)
                {
                    this._model.IES_REP_Id = value;
                    this.OnPropertyChanged();
                }
            }
        }

        public int IES_REP_Id_Email
        {
            get => this._model.IES_REP_Id_Email;
            private set
            {
                if (this._model.IES_REP_Id_Email != value)
                {
                    this._model.IES_REP_Id_Email = value;
                    this.OnPropertyChanged();
                }
            }
        }

        public int IES_REP_Id_EmailReminder
        {
            get => this._model.IES_REP_Id_EmailReminder;
            private set
            {
                if (this._model.IES_REP_Id_EmailReminder != value)
                {
                    this._model.IES_REP_Id_EmailReminder = value;
                    this.OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Same pattern as the other id properties: plain int equality decides whether a
        /// notification is raised, so 0 and any other value are treated alike.
        /// </summary>
        public int IES_IEM_Id
        {
            get => this._model.IES_IEM_Id;
            private set
            {
                if (this._model.IES_IEM_Id != value)
                {
                    this._model.IES_IEM_Id = value;
                    this.OnPropertyChanged();
                }
            }
        }

        public int IES_REG_Id
        {
            get => this._model.IES_REG_Id;
            private set
            {
                if (this._model.IES_REG_Id != value)
                {
                    this._model.IES_REG_Id = value;
                    this.OnPropertyChanged();
                }
            }
        }

        public int IES_IAM_Id
        {
            get => this._model.IES_IAM_Id;
            private set
            {
                if (this._model.IES_IAM_Id != value)
                {
                    this._model.IES_IAM_Id = value;
                    this.OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Aliases the inherited Order member, so the position that base-class code works with is
        /// the one loaded here from the model's Order.
        /// </summary>
        public int IES_Order
        {
            get => this.Order;
            private set
            {
                if (this.Order != value)
                {
                    this.Order = value;
                    this.OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// The only nullable numeric property here. Null is a legal stored value, distinct from 0.
        /// </summary>
        public decimal? IES_MailSizeLimitMb
        {
            get => this._model.IES_MailSizeLimitMb;
            private set
            {
                // Comparison uses lifted decimal equality. Null to null raises nothing, null to 5
                // raises one notification, and 5.0m to 5.00m raises nothing because decimal
                // equality ignores trailing zeros of scale.
                if (this._model.IES_MailSizeLimitMb != value)
                {
                    this._model.IES_MailSizeLimitMb = value;
                    this.OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Aliases the inherited Name, so base-class code that shows or sorts by Name sees the
        /// value set here.
        /// </summary>
        public string IES_Name
        {
            get => this.Name;
            private set
            {
                // String inequality here is ordinal and case-sensitive. "Export" to "export"
                // raises a notification, and so does null to "" because the two are unequal.
                if (this.Name != value)
                {
                    this.Name = value;
                    this.OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Kept as a raw string. This class neither parses nor validates it, so any text loaded
        /// from the model is returned unchanged.
        /// </summary>
        public string IES_Encoding
        {
            get => this._model.IES_Encoding;
            private set
            {
                if (this._model.IES_Encoding != value)
                {
                    this._model.IES_Encoding = value;
                    this.OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Returned exactly as stored in the model, with no path or pattern handling in this class.
        /// </summary>
        public string IES_FileName
        {
            get => this._model.IES_FileName;
            private set
            {
                if (this._model.IES_FileName != value)
                {
                    this._model.IES_FileName = value;
                    this.OnPropertyChanged();
                }
            }
        }

        public string IES_UserId
        {
            get => this._model.IES_UserId;
            private set
            {
                if (this._model.IES_UserId != value)
                {
                    this._model.IES_UserId = value;
                    this.OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Like the other credential and key strings below (SSH key and its password, FTP user and
        /// password, API client id and key), this is passed through unchanged between the model and
        /// callers. This class does no transformation of it.
        /// </summary>
        public string IES_Password
        {
            get => this._model.IES_Password;
            private set
            {
                if (this._model.IES_Password != value)
                {
                    this._model.IES_Password = value;
                    this.OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// For bool properties a notification fires only on a real flip between true and false.
        /// Loading true onto true raises nothing.
        /// </summary>
        public bool IES_ServiceAccount
        {
            get => this._model.IES_ServiceAccount;
            private set
            {
                if (this._model.IES_ServiceAccount != value)
                {
                    this._model.IES_ServiceAccount = value;
                    this.OnPropertyChanged();
                }
            }
        }

        public string IES_CustomerCode
        {
            get => this._model.IES_CustomerCode;
            private set
            {
                if (this._model.IES_CustomerCode != value)
                {
                    this._model.IES_CustomerCode = value;
                    this.OnPropertyChanged();
                }
            }
        }

        public string IES_OfficeCode
        {
            get => this._model.IES_OfficeCode;
            private set
            {
                if (this._model.IES_OfficeCode != value)
                {
                    this._model.IES_OfficeCode = value;
                    this.OnPropertyChanged();
                }
            }
        }

        public string IES_ArchiveFolder
        {
            get => this._model.IES_ArchiveFolder;
            private set
            {
                if (this._model.IES_ArchiveFolder != value)
                {
                    this._model.IES_ArchiveFolder = value;
                    this.OnPropertyChanged();
                }
            }
        }

        public string IES_StartText
        {
            get => this._model.IES_StartText;
            private set
            {
                if (this._model.IES_StartText != value)
                {
                    this._model.IES_StartText = value;
                    this.OnPropertyChanged();
                }
            }
        }

        public string IES_EndText
        {
            get => this._model.IES_EndText;
            private set
            {
                if (this._model.IES_EndText != value)
                {
                    this._model.IES_EndText = value;
                    this.OnPropertyChanged();
                }
            }
        }

        public string IES_SshPrivateKey
        {
            get => this._model.IES_SshPrivateKey;
            private set
            {
                if (this._model.IES_SshPrivateKey != value)
                {
                    this._model.IES_SshPrivateKey = value;
                    this.OnPropertyChanged();
                }
            }
        }

        public string IES_SshPrivateKeyPassword
        {
            get => this._model.IES_SshPrivateKeyPassword;
            private set
            {
                if (this._model.IES_SshPrivateKeyPassword != value)
                {
                    this._model.IES_SshPrivateKeyPassword = value;
                    this.OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// This and the next five FTP properties are independent fields. None is derived from
        /// another, and any combination can be loaded.
        /// </summary>
        public string IES_FtpUserName
        {
            get => this._model.IES_FtpUserName;
            private set
            {
                if (this._model.IES_FtpUserName != value)
                {
                    this._model.IES_FtpUserName = value;
                    this.OnPropertyChanged();
                }
            }
        }

        public string IES_FtpPassword
        {
            get => this._model.IES_FtpPassword;
            private set
            {
                if (this._model.IES_FtpPassword != value)
                {
                    this._model.IES_FtpPassword = value;
                    this.OnPropertyChanged();
                }
            }
        }

        public string IES_FtpURL
        {
            get => this._model.IES_FtpURL;
            private set
            {
                if (this._model.IES_FtpURL != value)
                {
                    this._model.IES_FtpURL = value;
                    this.OnPropertyChanged();
                }
            }
        }

        public string IES_FtpUploadFolder
        {
            get => this._model.IES_FtpUploadFolder;
            private set
            {
                if (this._model.IES_FtpUploadFolder != value)
                {
                    this._model.IES_FtpUploadFolder = value;
                    this.OnPropertyChanged();
                }
            }
        }

        public string IES_FtpUploadTargetFolder
        {
            get => this._model.IES_FtpUploadTargetFolder;
            private set
            {
                if (this._model.IES_FtpUploadTargetFolder != value)
                {
                    this._model.IES_FtpUploadTargetFolder = value;
                    this.OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// The active and secure flags are set separately. This class allows both to be true at
        /// once and leaves their meaning to the code that uses them.
        /// </summary>
        public bool IES_FtpUseActiveFtp
        {
            get => this._model.IES_FtpUseActiveFtp;
            private set
            {
                if (this._model.IES_FtpUseActiveFtp != value)
                {
                    this._model.IES_FtpUseActiveFtp = value;
                    this.OnPropertyChanged();
                }
            }
        }

        public bool IES_FtpUseSecureFtp
        {
            get => this._model.IES_FtpUseSecureFtp;
            private set
            {
                if (this._model.IES_FtpUseSecureFtp != value)
                {
                    this._model.IES_FtpUseSecureFtp = value;
                    this.OnPropertyChanged();
                }
            }
        }

        public string IES_ApiClientId
        {
            get => this._model.IES_ApiClientId;
            private set
            {
                if (this._model.IES_ApiClientId != value)
                {
                    this._model.IES_ApiClientId = value;
                    this.OnPropertyChanged();
                }
            }
        }

        public string IES_ApiClientKey
        {
            get => this._model.IES_ApiClientKey;
            private set
            {
                if (this._model.IES_ApiClientKey != value)
                {
                    this._model.IES_ApiClientKey = value;
                    this.OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Despite the name this is a string, not a bool, so any text is stored and compared
        /// ordinally.
        /// </summary>
        public string IES_ItellaElectronicArchiving
        {
            get => this._model.IES_ItellaElectronicArchiving;
            private set
            {
                if (this._model.IES_ItellaElectronicArchiving != value)
                {
                    this._model.IES_ItellaElectronicArchiving = value;
                    this.OnPropertyChanged();
                }
            }
        }

        public string IES_ItellaLetterClass
        {
            get => this._model.IES_ItellaLetterClass;
            private set
            {
                if (this._model.IES_ItellaLetterClass != value)
                {
                    this._model.IES_ItellaLetterClass = value;
                    this.OnPropertyChanged();
                }
            }
        }

        public string IES_FinvoiceVersion
        {
            get => this._model.IES_FinvoiceVersion;
            private set
            {
                if (this._model.IES_FinvoiceVersion != value)
                {
                    this._model.IES_FinvoiceVersion = value;
                    this.OnPropertyChanged();
                }
            }
        }

        public string IES_FinvoiceSoapSenderId
        {
            get => this._model.IES_FinvoiceSoapSenderId;
            private set
            {
                if (this._model.IES_FinvoiceSoapSenderId != value)
                {
                    this._model.IES_FinvoiceSoapSenderId = value;
                    this.OnPropertyChanged();
                }
            }
        }

        public string IES_EdifactUNBSender
        {
            get => this._model.IES_EdifactUNBSender;
            private set
            {
                if (this._model.IES_EdifactUNBSender != value)
                {
                    this._model.IES_EdifactUNBSender = value;
                    this.OnPropertyChanged();
                }
            }
        }

        public string IES_EdifactUNBReceiver
        {
            get => this._model.IES_EdifactUNBReceiver;
            private set
            {
                if (this._model.IES_EdifactUNBReceiver != value)
                {
                    this._model.IES_EdifactUNBReceiver = value;
                    this.OnPropertyChanged();
                }
            }
        }

        public string IES_EdifactUNBControlReference
        {
            get => this._model.IES_EdifactUNBControlReference;
            private set
            {
                if (this._model.IES_EdifactUNBControlReference != value)
                {
                    this._model.IES_EdifactUNBControlReference = value;
                    this.OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// The copy-delivery and only-delivery flags are independent here. Load copies each one as
        /// given, and this class does not reject the case where both are true.
        /// </summary>
        public bool IES_ItellaElectronicCopyDelivery
        {
            get => this._model.IES_ItellaElectronicCopyDelivery;
            private set
            {
                if (this._model.IES_ItellaElectronicCopyDelivery != value)
                {
                    this._model.IES_ItellaElectronicCopyDelivery = value;
                    this.OnPropertyChanged();
                }
            }
        }

        public bool IES_ItellaElectronicOnlyDelivery
        {
            get => this._model.IES_ItellaElectronicOnlyDelivery;
            private set
            {
                if (this._model.IES_ItellaElectronicOnlyDelivery != value)
                {
                    this._model.IES_ItellaElectronicOnlyDelivery = value;
                    this.OnPropertyChanged();
                }
            }
        }

        public bool IES_ItellaDuplex
        {
            get => this._model.IES_ItellaDuplex;
            private set
            {
                if (this._model.IES_ItellaDuplex != value)
                {
                    this._model.IES_ItellaDuplex = value;
                    this.OnPropertyChanged();
                }
            }
        }

        public bool IES_ItellaTest
        {
            get => this._model.IES_ItellaTest;
            private set
            {
                if (this._model.IES_ItellaTest != value)
                {
                    this._model.IES_ItellaTest = value;
                    this.OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// This and the following format flags are each a separate bool. Each is compared and
        /// notified on its own, so loading a record that changes five of them raises five
        /// notifications.
        /// </summary>
        public bool IES_FinvoiceUseTagedInvoiceRows
        {
            get => this._model.IES_FinvoiceUseTagedInvoiceRows;
            private set
            {
                if (this._model.IES_FinvoiceUseTagedInvoiceRows != value)
                {
                    this._model.IES_FinvoiceUseTagedInvoiceRows = value;
                    this.OnPropertyChanged();
                }
            }
        }

        public bool IES_FinvoiceUseSpecificationRows
        {
            get => this._model.IES_FinvoiceUseSpecificationRows;
            private set
            {
                if (this._model.IES_FinvoiceUseSpecificationRows != value)
                {
                    this._model.IES_FinvoiceUseSpecificationRows = value;
                    this.OnPropertyChanged();
                }
            }
        }

        public bool IES_FinvoiceUseSenderId
        {
            get => this._model.IES_FinvoiceUseSenderId;
            private set
            {
                if (this._model.IES_FinvoiceUseSenderId != value)
                {
                    this._model.IES_FinvoiceUseSenderId = value;
                    this.OnPropertyChanged();
                }
            }
        }

        public bool IES_FinvoiceUseReceiverId
        {
            get => this._model.IES_FinvoiceUseReceiverId;
            private set
            {
                if (this._model.IES_FinvoiceUseReceiverId != value)
                {
                    this._model.IES_FinvoiceUseReceiverId = value;
                    this.OnPropertyChanged();
                }
            }
        }

        public bool IES_FinvoiceUseWeightUnit
        {
            get => this._model.IES_FinvoiceUseWeightUnit;
            private set
            {
                if (this._model.IES_FinvoiceUseWeightUnit != value)
                {
                    this._model.IES_FinvoiceUseWeightUnit = value;
                    this.OnPropertyChanged();
                }
            }
        }

        public bool IES_FinvoiceUseVolumeUnit
        {
            get => this._model.IES_FinvoiceUseVolumeUnit;
            private set
            {
                if (this._model.IES_FinvoiceUseVolumeUnit != value)
                {
                    this._model.IES_FinvoiceUseVolumeUnit = value;
                    this.OnPropertyChanged();
                }
            }
        }

        public bool IES_FinvoiceUsePackagesUnit
        {
            get => this._model.IES_FinvoiceUsePackagesUnit;
            private set
            {
                if (this._model.IES_FinvoiceUsePackagesUnit != value)
                {
                    this._model.IES_FinvoiceUsePackagesUnit = value;
                    this.OnPropertyChanged();
                }
            }
        }

        public bool IES_FinvoiceUseTimeUnit
        {
            get => this._model.IES_FinvoiceUseTimeUnit;
            private set
            {
                if (this._model.IES_FinvoiceUseTimeUnit != value)
                {
                    this._model.IES_FinvoiceUseTimeUnit = value;
                    this.OnPropertyChanged();
                }
            }
        }

        public bool IES_FinvoiceUseBBAN
        {
            get => this._model.IES_FinvoiceUseBBAN;
            private set
            {
                if (this._model.IES_FinvoiceUseBBAN != value)
                {
                    this._model.IES_FinvoiceUseBBAN = value;
                    this.OnPropertyChanged();
                }
            }
        }

        public bool IES_FinvoiceNoSoapMessage
        {
            get => this._model.IES_FinvoiceNoSoapMessage;
            private set
            {
                if (this._model.IES_FinvoiceNoSoapMessage != value)
                {
                    this._model.IES_FinvoiceNoSoapMessage = value;
                    this.OnPropertyChanged();
                }
            }
        }

        public bool IES_FinvoiceKuhneNagel
        {
            get => this._model.IES_FinvoiceKuhneNagel;
            private set
            {
                if (this._model.IES_FinvoiceKuhneNagel != value)
                {
                    this._model.IES_FinvoiceKuhneNagel = value;
                    this.OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Stored as a plain flag. No amount in this class is recalculated when it changes.
        /// </summary>
        public bool IES_TaxIncluded
        {
            get => this._model.IES_TaxIncluded;
            private set
            {
                if (this._model.IES_TaxIncluded != value)
                {
                    this._model.IES_TaxIncluded = value;
                    this.OnPropertyChanged();
                }
            }
        }

        public bool IES_OneFilePerInvoice
        {
            get => this._model.IES_OneFilePerInvoice;
            private set
            {
                if (this._model.IES_OneFilePerInvoice != value)
                {
                    this._model.IES_OneFilePerInvoice = value;
                    this.OnPropertyChanged();
                }
            }
        }

        public bool IES_UseCustomerNumber
        {
            get => this._model.IES_UseCustomerNumber;
            private set
            {
                if (this._model.IES_UseCustomerNumber != value)
                {
                    this._model.IES_UseCustomerNumber = value;
                    this.OnPropertyChanged();
                }
            }
        }

        public bool IES_AttachPdf
        {
            get => this._model.IES_AttachPdf;
            private set
            {
                if (this._model.IES_AttachPdf != value)
                {
                    this._model.IES_AttachPdf = value;
                    this.OnPropertyChanged();
                }
            }
        }

        public bool IES_EmailUseOutlook
        {
            get => this._model.IES_EmailUseOutlook;
            private set
            {
                if (this._model.IES_EmailUseOutlook != value)
                {
                    this._model.IES_EmailUseOutlook = value;
                    this.OnPropertyChanged();
                }
            }
        }

        public bool IES_EmailUseOfficeAddressAsSender
        {
            get => this._model.IES_EmailUseOfficeAddressAsSender;
            private set
            {
                if (this._model.IES_EmailUseOfficeAddressAsSender != value)
                {
                    this._model.IES_EmailUseOfficeAddressAsSender = value;
                    this.OnPropertyChanged();
                }
            }
        }

        public string IES_XMLValidationSchema
        {
            get => this._model.IES_XMLValidationSchema;
            private set
            {
                if (this._model.IES_XMLValidationSchema != value)
                {
                    this._model.IES_XMLValidationSchema = value;
                    this.OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Stored beside IES_REG_Id but not derived from it. Both are loaded independently, so any
        /// combination of the two can appear.
        /// </summary>
        public bool IES_REG_None
        {
            get => this._model.IES_REG_None;
            private set
            {
                if (this._model.IES_REG_None != value)
                {
                    this._model.IES_REG_None = value;
                    this.OnPropertyChanged();
                }
            }
        }

        public bool IES_NotUsedForReminders
        {
            get => this._model.IES_NotUsedForReminders;
            private set
            {
                if (this._model.IES_NotUsedForReminders != value)
                {
                    this._model.IES_NotUsedForReminders = value;
                    this.OnPropertyChanged();
                }
            }
        }

        public bool IES_NotUsedForSummaries
        {
            get => this._model.IES_NotUsedForSummaries;
            private set
            {
                if (this._model.IES_NotUsedForSummaries != value)
                {
                    this._model.IES_NotUsedForSummaries = value;
                    this.OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// The address string and the IES_UseSameEmailAddressForAllInvoices flag below are separate
        /// fields. Setting one never changes the other.
        /// </summary>
        public string IES_EmailAddressAllInvoices
        {
            get => this._model.IES_EmailAddressAllInvoices;
            private set
            {
                if (this._model.IES_EmailAddressAllInvoices != value)
                {
                    this._model.IES_EmailAddressAllInvoices = value;
                    this.OnPropertyChanged();
                }
            }
        }

        public bool IES_UseSameEmailAddressForAllInvoices
        {
            get => this._model.IES_UseSameEmailAddressForAllInvoices;
            private set
            {
                if (this._model.IES_UseSameEmailAddressForAllInvoices != value)
                {
                    this._model.IES_UseSameEmailAddressForAllInvoices = value;
                    this.OnPropertyChanged();
                }
            }
        }

        public bool IES_XmlBaseIncludePdf
        {
            get => this._model.IES_XmlBaseIncludePdf;
            private set
            {
                if (this._model.IES_XmlBaseIncludePdf != value)
                {
                    this._model.IES_XmlBaseIncludePdf = value;
                    this.OnPropertyChanged();
                }
            }
        }

        public bool IES_UseAsManualExcelExport
        {
            get => this._model.IES_UseAsManualExcelExport;
            private set
            {
                if (this._model.IES_UseAsManualExcelExport != value)
                {
                    this._model.IES_UseAsManualExcelExport = value;
                    this.OnPropertyChanged();
                }
            }
        }

        public bool IES_ReducePdfFileSize
        {
            get => this._model.IES_ReducePdfFileSize;
            private set
            {
                if (this._model.IES_ReducePdfFileSize != value)
                {
                    this._model.IES_ReducePdfFileSize = value;
                    this.OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Returned as stored. This class does not load, parse or apply the template.
        /// </summary>
        public string IES_TransformTemplate
        {
            get => this._model.IES_TransformTemplate;
            private set
            {
                if (this._model.IES_TransformTemplate != value)
                {
                    this._model.IES_TransformTemplate = value;
                    this.OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Aliases the inherited Active member, which Load fills from the model's IsActive rather
        /// than from a field named like the property.
        /// </summary>
        public bool IES_Active
        {
            get => this.Active;
            private set
            {
                if (this.Active != value)
                {
                    this.Active = value;
                    this.OnPropertyChanged();
                }
            }
        }
        /// <summary>
        /// Fetches the raw records this item type is built from. It hands OFF_Id and ids straight
        /// to GetInvoiceExports on the given source and returns that source's list as is.
        /// </summary>
        public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
        {
            // This class does not check whether the result is empty or null; it passes it to the
            // caller unchanged.
            return cacheDataSource.GetInvoiceExports(OFF_Id, ids);
        }

        /// <summary>
        /// Copies one model record into this item. Each assignment goes through a private setter,
        /// so only fields whose values differ raise a notification, and a record equal to the
        /// current state raises none.
        /// </summary>
        public override void Load(Model.Cache.InvoiceExport model)
        {
            // OFF_Id is assigned directly rather than through a guarded property of this class, so
            // no notification for it is raised here.
            this.OFF_Id = model.OFF_Id;
            // The id is set before the other fields, so a handler reacting to this change still
            // sees the previous record's values in all fields after it. Handlers see a partly
            // loaded item until this method ends.
            this.IES_Id = model.Id;
            this.IES_IET_Id = model.IES_IET_Id;
            this.IES_REP_Id = model.IES_REP_Id;
            this.IES_REP_Id_Email = model.IES_REP_Id_Email;
            this.IES_REP_Id_EmailReminder = model.IES_REP_Id_EmailReminder;
            this.IES_IEM_Id = model.IES_IEM_Id;
            this.IES_REG_Id = model.IES_REG_Id;
            this.IES_IAM_Id = model.IES_IAM_Id;
            // The model exposes order, name and active state under names that differ from their
            // IES_ counterparts (Order, Name, IsActive). Those three are the cross-named mappings
            // here.
            this.IES_Order = model.Order;
            // A null limit in the model stays null here; it is not turned into 0.
            this.IES_MailSizeLimitMb = model.IES_MailSizeLimitMb;
            this.IES_Name = model.Name;
            this.IES_Encoding = model.IES_Encoding;
            this.IES_FileName = model.IES_FileName;
            this.IES_UserId = model.IES_UserId;
            this.IES_Password = model.IES_Password;
            this.IES_ServiceAccount = model.IES_ServiceAccount;
            this.IES_CustomerCode = model.IES_CustomerCode;
            this.IES_OfficeCode = model.IES_OfficeCode;
            this.IES_ArchiveFolder = model.IES_ArchiveFolder;
            this.IES_StartText = model.IES_StartText;
            this.IES_EndText = model.IES_EndText;
            // The credential fields are copied one by one like every other field, with no check
            // that they are present or non-empty.
            this.IES_SshPrivateKey = model.IES_SshPrivateKey;
            this.IES_SshPrivateKeyPassword = model.IES_SshPrivateKeyPassword;
            this.IES_FtpUserName = model.IES_FtpUserName;
            this.IES_FtpPassword = model.IES_FtpPassword;
            this.IES_FtpURL = model.IES_FtpURL;
            this.IES_FtpUploadFolder = model.IES_FtpUploadFolder;
            this.IES_FtpUploadTargetFolder = model.IES_FtpUploadTargetFolder;
            this.IES_FtpUseActiveFtp = model.IES_FtpUseActiveFtp;
            this.IES_FtpUseSecureFtp = model.IES_FtpUseSecureFtp;
            this.IES_ApiClientId = model.IES_ApiClientId;
            this.IES_ApiClientKey = model.IES_ApiClientKey;
            this.IES_ItellaElectronicArchiving = model.IES_ItellaElectronicArchiving;
            this.IES_ItellaLetterClass = model.IES_ItellaLetterClass;
            this.IES_FinvoiceVersion = model.IES_FinvoiceVersion;
            this.IES_FinvoiceSoapSenderId = model.IES_FinvoiceSoapSenderId;
            this.IES_EdifactUNBSender = model.IES_EdifactUNBSender;
            this.IES_EdifactUNBReceiver = model.IES_EdifactUNBReceiver;
            this.IES_EdifactUNBControlReference = model.IES_EdifactUNBControlReference;
            // The delivery flags are copied independently, in the order they are declared.
            this.IES_ItellaElectronicCopyDelivery = model.IES_ItellaElectronicCopyDelivery;
            this.IES_ItellaElectronicOnlyDelivery = model.IES_ItellaElectronicOnlyDelivery;
            this.IES_ItellaDuplex = model.IES_ItellaDuplex;
            this.IES_ItellaTest = model.IES_ItellaTest;
            this.IES_FinvoiceUseTagedInvoiceRows = model.IES_FinvoiceUseTagedInvoiceRows;
            this.IES_FinvoiceUseSpecificationRows = model.IES_FinvoiceUseSpecificationRows;
            this.IES_FinvoiceUseSenderId = model.IES_FinvoiceUseSenderId;
            this.IES_FinvoiceUseReceiverId = model.IES_FinvoiceUseReceiverId;
            this.IES_FinvoiceUseWeightUnit = model.IES_FinvoiceUseWeightUnit;
            this.IES_FinvoiceUseVolumeUnit = model.IES_FinvoiceUseVolumeUnit;
            this.IES_FinvoiceUsePackagesUnit = model.IES_FinvoiceUsePackagesUnit;
            this.IES_FinvoiceUseTimeUnit = model.IES_FinvoiceUseTimeUnit;
            this.IES_FinvoiceUseBBAN = model.IES_FinvoiceUseBBAN;
            this.IES_FinvoiceNoSoapMessage = model.IES_FinvoiceNoSoapMessage;
            this.IES_FinvoiceKuhneNagel = model.IES_FinvoiceKuhneNagel;
            this.IES_TaxIncluded = model.IES_TaxIncluded;
            this.IES_OneFilePerInvoice = model.IES_OneFilePerInvoice;
            this.IES_UseCustomerNumber = model.IES_UseCustomerNumber;
            this.IES_AttachPdf = model.IES_AttachPdf;
            this.IES_EmailUseOutlook = model.IES_EmailUseOutlook;
            this.IES_EmailUseOfficeAddressAsSender = model.IES_EmailUseOfficeAddressAsSender;
            this.IES_XMLValidationSchema = model.IES_XMLValidationSchema;
            this.IES_REG_None = model.IES_REG_None;
            this.IES_NotUsedForReminders = model.IES_NotUsedForReminders;
            this.IES_NotUsedForSummaries = model.IES_NotUsedForSummaries;
            this.IES_EmailAddressAllInvoices = model.IES_EmailAddressAllInvoices;
            this.IES_UseSameEmailAddressForAllInvoices = model.IES_UseSameEmailAddressForAllInvoices;
            this.IES_XmlBaseIncludePdf = model.IES_XmlBaseIncludePdf;
            this.IES_UseAsManualExcelExport = model.IES_UseAsManualExcelExport;
            this.IES_ReducePdfFileSize = model.IES_ReducePdfFileSize;
            // The template string is copied last among the model-field properties. IES_Active, set
            // next, is the final assignment.
            this.IES_TransformTemplate = model.IES_TransformTemplate;
            // IsActive is copied last, so a handler watching IES_Active sees every other field
            // already updated.
            this.IES_Active = model.IsActive;
        }
    }
}
