/*
 * Maps one database row of invoice export settings onto a cache item. Both constructors and Load
 * end in LoadAsSearchResult, which copies every column either into a typed IES_ property or into a
 * member inherited from CacheItemModelBase (OFF_Id, Id, Order, Name, IsActive). The class holds no
 * logic beyond this mapping: ids, flags, texts, credentials and paths are stored exactly as read.
 * Instances share no state. Calling Load again on a loaded object overwrites every declared
 * property from the new row.
 */
namespace Cyritia.Main.Model.Cache;

using System.Data;

using Cyritia.Main.Utility;

public class InvoiceExport : CacheItemModelBase
{
    #region Properties
    /// <summary>
    /// Ids named after other table prefixes. All seven are read through Util.CheckForNullInteger,
    /// so their columns may be null in the row, whereas Id, OFF_Id and Order are cast directly and
    /// must hold values.
    /// </summary>
    public int IES_IET_Id { get; set; }
    public int IES_REP_Id { get; set; }
    public int IES_REP_Id_Email { get; set; }
    public int IES_REP_Id_EmailReminder { get; set; }
    public int IES_IEM_Id { get; set; }
    public int IES_REG_Id { get; set; }
    public int IES_IAM_Id { get; set; }
    /// <summary>
    /// This is the only nullable numeric setting. It is read through Util.CheckForNullableDecimal
    /// into a decimal?, so the type leaves room for a missing limit instead of forcing a number.
    /// </summary>
    public decimal? IES_MailSizeLimitMb { get; set; }
    /// <summary>
    /// Most string settings are filled by a direct (string) cast, so each of these columns must
    /// hold a value. A DBNull in any of them makes LoadAsSearchResult throw InvalidCastException.
    /// </summary>
    public string IES_Encoding { get; set; }
    public string IES_FileName { get; set; }
    public string IES_UserId { get; set; }
    /// <summary>
    /// IES_Password, the SSH key and its password, IES_FtpPassword and IES_ApiClientKey are copied
    /// from the row as stored; this class applies no transformation to them.
    /// </summary>
    public string IES_Password { get; set; }
    public bool IES_ServiceAccount { get; set; }
    public string IES_CustomerCode { get; set; }
    public string IES_OfficeCode { get; set; }
    public string IES_ArchiveFolder { get; set; }
    public string IES_StartText { get; set; }
    public string IES_EndText { get; set; }
    public string IES_SshPrivateKey { get; set; }
    public string IES_SshPrivateKeyPassword { get; set; }
    public string IES_FtpUserName { get; set; }
    public string IES_FtpPassword { get; set; }
    public string IES_FtpURL { get; set; }
    public string IES_FtpUploadFolder { get; set; }
    public string IES_FtpUploadTargetFolder { get; set; }
    public bool IES_FtpUseActiveFtp { get; set; }
    public bool IES_FtpUseSecureFtp { get; set; }
    public string IES_ApiClientId { get; set; }
    public string IES_ApiClientKey { get; set; }
    public string IES_ItellaElectronicArchiving { get; set; }
    public string IES_ItellaLetterClass { get; set; }
    public string IES_FinvoiceVersion { get; set; }
    public string IES_FinvoiceSoapSenderId { get; set; }
    public string IES_EdifactUNBSender { get; set; }
    public string IES_EdifactUNBReceiver { get; set; }
    public string IES_EdifactUNBControlReference { get; set; }
    public bool IES_ItellaElectronicCopyDelivery { get; set; }
    public bool IES_ItellaElectronicOnlyDelivery { get; set; }
    public bool IES_ItellaDuplex { get; set; }
    public bool IES_ItellaTest { get; set; }
    public bool IES_FinvoiceUseTagedInvoiceRows { get; set; }
    public bool IES_FinvoiceUseSpecificationRows { get; set; }
    public bool IES_FinvoiceUseSenderId { get; set; }
    public bool IES_FinvoiceUseReceiverId { get; set; }
    public bool IES_FinvoiceUseWeightUnit { get; set; }
    public bool IES_FinvoiceUseVolumeUnit { get; set; }
    public bool IES_FinvoiceUsePackagesUnit { get; set; }
    public bool IES_FinvoiceUseTimeUnit { get; set; }
    public bool IES_FinvoiceUseBBAN { get; set; }
    public bool IES_FinvoiceNoSoapMessage { get; set; }
    public bool IES_FinvoiceKuhneNagel { get; set; }
    public bool IES_TaxIncluded { get; set; }
    public bool IES_OneFilePerInvoice { get; set; }
    public bool IES_UseCustomerNumber { get; set; }
    public bool IES_AttachPdf { get; set; }
    public bool IES_EmailUseOutlook { get; set; }
    public bool IES_EmailUseOfficeAddressAsSender { get; set; }
    /// <summary>
    /// Unlike the other string settings, this one and IES_TransformTemplate are read through
    /// Util.CheckForNullString, so these are the only two string columns here that may be null.
    /// </summary>
    public string IES_XMLValidationSchema { get; set; }
    /// <summary>
    /// IES_REG_None is its own flag column, read next to IES_REG_Id. The loader does not relate the
    /// two values to each other.
    /// </summary>
    public bool IES_REG_None { get; set; }
    public bool IES_NotUsedForReminders { get; set; }
    public bool IES_NotUsedForSummaries { get; set; }
    public string IES_EmailAddressAllInvoices { get; set; }
    public bool IES_UseSameEmailAddressForAllInvoices { get; set; }
    public bool IES_XmlBaseIncludePdf { get; set; }
    public bool IES_UseAsManualExcelExport { get; set; }
    public bool IES_ReducePdfFileSize { get; set; }
    public string IES_TransformTemplate { get; set; }
    #endregion

    #region Methods
    /// <summary>
    /// Leaves every property at its language default (0, false, null, or null for the decimal?) for
    /// callers that fill the object by hand.
    /// </summary>
    public InvoiceExport() { }
    /// <summary>
    /// Routes through Load, so any change to loading applies to both construction and a later
    /// reload.
    /// </summary>
    public InvoiceExport(DataRow dr)
    {
        this.Load(dr);
    }

    /// <summary>
    /// Copies all columns of the row in one pass. Every column named below must exist in the row's
    /// table, or the DataRow indexer throws ArgumentException. A failure partway through leaves the
    /// object holding only the properties assigned before the failing line.
    /// </summary>
    public void LoadAsSearchResult(DataRow dr)
    {
        // OFF_Id, Id, Order, Name and IsActive are inherited members. This row supplies them from
        // the OFF_Id, IES_Id, IES_Order, IES_Name and IES_Active columns.
        this.OFF_Id = (int)dr["OFF_Id"];
        this.Id = (int)dr["IES_Id"];
        this.IES_IET_Id = Util.CheckForNullInteger(dr["IES_IET_Id"]);
        this.IES_REP_Id = Util.CheckForNullInteger(dr["IES_REP_Id"]);
        this.IES_REP_Id_Email = Util.CheckForNullInteger(dr["IES_REP_Id_Email"]);
        this.IES_REP_Id_EmailReminder = Util.CheckForNullInteger(dr["IES_REP_Id_EmailReminder"]);
        this.IES_IEM_Id = Util.CheckForNullInteger(dr["IES_IEM_Id"]);
        this.IES_REG_Id = Util.CheckForNullInteger(dr["IES_REG_Id"]);
        this.IES_IAM_Id = Util.CheckForNullInteger(dr["IES_IAM_Id"]);
        // Order is cast directly from IES_Order, so a null sort value fails the whole load.
        this.Order = (int)dr["IES_Order"];
        this.IES_MailSizeLimitMb = Util.CheckForNullableDecimal(dr["IES_MailSizeLimitMb"]);
        this.Name = (string)dr["IES_Name"];
        this.IES_Encoding = (string)dr["IES_Encoding"];
        this.IES_FileName = (string)dr["IES_FileName"];
        this.IES_UserId = (string)dr["IES_UserId"];
        this.IES_Password = (string)dr["IES_Password"];
        this.IES_ServiceAccount = (bool)dr["IES_ServiceAccount"];
        this.IES_CustomerCode = (string)dr["IES_CustomerCode"];
        this.IES_OfficeCode = (string)dr["IES_OfficeCode"];
        this.IES_ArchiveFolder = (string)dr["IES_ArchiveFolder"];
        this.IES_StartText = (string)dr["IES_StartText"];
        this.IES_EndText = (string)dr["IES_EndText"];
        this.IES_SshPrivateKey = (string)dr["IES_SshPrivateKey"];
        this.IES_SshPrivateKeyPassword = (string)dr["IES_SshPrivateKeyPassword"];
        this.IES_FtpUserName = (string)dr["IES_FtpUserName"];
        this.IES_FtpPassword = (string)dr["IES_FtpPassword"];
        this.IES_FtpURL = (string)dr["IES_FtpURL"];
        this.IES_FtpUploadFolder = (string)dr["IES_FtpUploadFolder"];
        this.IES_FtpUploadTargetFolder = (string)dr["IES_FtpUploadTargetFolder"];
        this.IES_FtpUseActiveFtp = (bool)dr["IES_FtpUseActiveFtp"];
        this.IES_FtpUseSecureFtp = (bool)dr["IES_FtpUseSecureFtp"];
        this.IES_ApiClientId = (string)dr["IES_ApiClientId"];
        this.IES_ApiClientKey = (string)dr["IES_ApiClientKey"];
        this.IES_ItellaElectronicArchiving = (string)dr["IES_ItellaElectronicArchiving"];
        this.IES_ItellaLetterClass = (string)dr["IES_ItellaLetterClass"];
        this.IES_FinvoiceVersion = (string)dr["IES_FinvoiceVersion"];
        this.IES_FinvoiceSoapSenderId = (string)dr["IES_FinvoiceSoapSenderId"];
        this.IES_EdifactUNBSender = (string)dr["IES_EdifactUNBSender"];
        this.IES_EdifactUNBReceiver = (string)dr["IES_EdifactUNBReceiver"];
        this.IES_EdifactUNBControlReference = (string)dr["IES_EdifactUNBControlReference"];
        this.IES_ItellaElectronicCopyDelivery = (bool)dr["IES_ItellaElectronicCopyDelivery"];
        this.IES_ItellaElectronicOnlyDelivery = (bool)dr["IES_ItellaElectronicOnlyDelivery"];
        this.IES_ItellaDuplex = (bool)dr["IES_ItellaDuplex"];
        this.IES_ItellaTest = (bool)dr["IES_ItellaTest"];
        this.IES_FinvoiceUseTagedInvoiceRows = (bool)dr["IES_FinvoiceUseTagedInvoiceRows"];
        this.IES_FinvoiceUseSpecificationRows = (bool)dr["IES_FinvoiceUseSpecificationRows"];
        this.IES_FinvoiceUseSenderId = (bool)dr["IES_FinvoiceUseSenderId"];
        this.IES_FinvoiceUseReceiverId = (bool)dr["IES_FinvoiceUseReceiverId"];
        this.IES_FinvoiceUseWeightUnit = (bool)dr["IES_FinvoiceUseWeightUnit"];
        this.IES_FinvoiceUseVolumeUnit = (bool)dr["IES_FinvoiceUseVolumeUnit"];
        this.IES_FinvoiceUsePackagesUnit = (bool)dr["IES_FinvoiceUsePackagesUnit"];
        this.IES_FinvoiceUseTimeUnit = (bool)dr["IES_FinvoiceUseTimeUnit"];
        this.IES_FinvoiceUseBBAN = (bool)dr["IES_FinvoiceUseBBAN"];
        this.IES_FinvoiceNoSoapMessage = (bool)dr["IES_FinvoiceNoSoapMessage"];
        this.IES_FinvoiceKuhneNagel = (bool)dr["IES_FinvoiceKuhneNagel"];
        this.IES_TaxIncluded = (bool)dr["IES_TaxIncluded"];
        this.IES_OneFilePerInvoice = (bool)dr["IES_OneFilePerInvoice"];
        this.IES_UseCustomerNumber = (bool)dr["IES_UseCustomerNumber"];
        this.IES_AttachPdf = (bool)dr["IES_AttachPdf"];
        this.IES_EmailUseOutlook = (bool)dr["IES_EmailUseOutlook"];
        this.IES_EmailUseOfficeAddressAsSender = (bool)dr["IES_EmailUseOfficeAddressAsSender"];
        this.IES_XMLValidationSchema = Util.CheckForNullString(dr["IES_XMLValidationSchema"]);
        this.IES_REG_None = (bool)dr["IES_REG_None"];
        this.IES_NotUsedForReminders = (bool)dr["IES_NotUsedForReminders"];
        this.IES_NotUsedForSummaries = (bool)dr["IES_NotUsedForSummaries"];
        this.IES_EmailAddressAllInvoices = (string)dr["IES_EmailAddressAllInvoices"];
        this.IES_UseSameEmailAddressForAllInvoices = (bool)dr["IES_UseSameEmailAddressForAllInvoices"];
        this.IES_XmlBaseIncludePdf = (bool)dr["IES_XmlBaseIncludePdf"];
        this.IES_UseAsManualExcelExport = (bool)dr["IES_UseAsManualExcelExport"];
        this.IES_ReducePdfFileSize = (bool)dr["IES_ReducePdfFileSize"];
        this.IES_TransformTemplate = Util.CheckForNullString(dr["IES_TransformTemplate"]);
        // IsActive is assigned last, so a load that throws on any earlier column never sets it
        // from this row.
        this.IsActive = (bool)dr["IES_Active"];
    }

    /// <summary>
    /// Load only delegates, so both paths produce the same object. A search result already carries
    /// every setting.
    /// </summary>
    public void Load(DataRow dr)
    {
        this.LoadAsSearchResult(dr);
    }
    #endregion
}
