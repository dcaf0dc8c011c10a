/*
 * Data-model classes for invoice export settings, their code mappings, collection groupings and
 * export logs, each filled from one ADO.NET DataRow. Every Load method copies named columns into
 * properties. Most columns use direct casts, which throw InvalidCastException when the value is
 * DBNull or a different boxed type. Columns that may be empty go through Util.CheckForNull*
 * helpers instead. Where a class has LoadAsSearchResult, Load calls it first, so a full row must
 * also carry the search-result columns. OFF_Id, IsActive and IsDefault come from ModelBase and are
 * written here as row data.
 */
using Cyritia.Main.Utility;
using System;
using System.Collections.Generic;
using System.Data;

namespace Cyritia.Main.Model
{
    /// <summary>
    /// One export configuration: link ids, file and transport settings (FTP, SSH, API), format
    /// flags and e-mail options, plus child lists of collections and codes.
    /// </summary>
    public class InvoiceExport : ModelBase
    {
        /// <summary>
        /// Primary key, set by LoadAsSearchResult from the IES_Id column.
        /// </summary>
        public int IES_Id { get; set; }
        /// <summary>
        /// This id and the six below it (through IES_IAM_Id) start at 0 in the constructor and are
        /// read with Util.CheckForNullInteger, so a DBNull column does not take the direct-cast
        /// path.
        /// </summary>
        public int IES_IET_Id { get; set; }
        public int IES_REP_Id { get; set; }
        public int IES_REP_Id_Email { get; set; }
        public int IES_REP_Id_EmailReminder { get; set; }
        public int IES_IEM_Id { get; set; }
        public int IES_REG_Id { get; set; }
        public int IES_IAM_Id { get; set; }
        /// <summary>
        /// Not set in the constructor, so it stays 0 until Load. Load reads it with a direct cast,
        /// so IES_Order must not be DBNull.
        /// </summary>
        public int IES_Order { get; set; }
        /// <summary>
        /// Nullable. The constructor sets it to null, and Load reads it with
        /// Util.CheckForNullableInteger rather than a cast.
        /// </summary>
        public int? IES_MailSizeLimitMb { get; set; }
        public string IES_Name { get; set; }
        public string IES_Encoding { get; set; }
        public string IES_FileName { get; set; }
        public string IES_UserId { get; set; }
        public string IES_Password { get; set; }
        public bool IES_ServiceAccount { get; set; }
        public string IES_CustomerCode { get; set; }
        public string IES_OfficeCode { get; set; }
        public string IES_ArchiveFolder { get; set; }
        public string IES_StartText { get; set; }
        public string IES_EndText { get; set; }

        /// <summary>
        /// These SSH and FTP strings start as empty strings, and Load overwrites each with a direct
        /// string cast. A DBNull in any of these columns throws.
        /// </summary>
        public string IES_SshPrivateKey { get; set; }
        public string IES_SshPrivateKeyPassword { get; set; }
        public string IES_FtpUserName { get; set; }
        public string IES_FtpPassword { get; set; }
        public string IES_FtpURL { get; set; }
        public string IES_FtpUploadFolder { get; set; }
        public string IES_FtpUploadTargetFolder { get; set; }
        /// <summary>
        /// Not set in the constructor, so this flag and the next stay false until Load reads them.
        /// </summary>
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
        public string IES_EmailAddressAllInvoices { get; set; }
        /// <summary>
        /// Neither this nor IES_TransformTemplate is assigned in the constructor, so both are null
        /// on a new instance, unlike the other strings, which start empty.
        /// </summary>
        public string IES_XMLValidationSchema { get; set; }
        public string IES_TransformTemplate { get; set; }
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
        /// Starts false. Load reads it as its own column, independently of IES_REG_Id.
        /// </summary>
        public bool IES_REG_None { get; set; }
        public bool IES_NotUsedForReminders { get; set; }
        public bool IES_NotUsedForSummaries { get; set; }
        public bool IES_UseSameEmailAddressForAllInvoices { get; set; }
        public bool IES_XmlBaseIncludePdf { get; set; }
        public bool IES_UseAsManualExcelExport { get; set; }
        public bool IES_ReducePdfFileSize { get; set; }
        /// <summary>
        /// Has no storage of its own. It reads and writes ModelBase.IsActive, so setting either one
        /// changes both.
        /// </summary>
        public bool IES_Active { get { return IsActive; } set { IsActive = value; } }

        /// <summary>
        /// Set to 0 by the constructor and never read by Load. Any other value has to be assigned
        /// by the caller.
        /// </summary>
        public int UseCount { get; set; }
        /// <summary>
        /// With System.Text.Json, JsonIgnoreCondition.Never makes this property serialize even when
        /// the serializer options skip default values, so false is still written out.
        /// </summary>
        [System.Text.Json.Serialization.JsonIgnore(Condition = System.Text.Json.Serialization.JsonIgnoreCondition.Never)]
        public bool IES_ForceManualCorrectionInvoice { get; set; }
        /// <summary>
        /// Both lists start empty in the constructor, and Load leaves them alone. After Load they
        /// hold whatever was added to them before.
        /// </summary>
        public List<InvoiceExportCollection> InvoiceExportCollections { get; set; }
        public List<InvoiceExportCode> InvoiceExportCodes { get; set; }
        /// <summary>
        /// Gives most strings an empty-string start and the link ids 0. IES_Active and
        /// IES_ForceManualCorrectionInvoice both start true.
        /// </summary>
        public InvoiceExport()
        {
            IES_REP_Id = 0;
            IES_REP_Id_Email = 0;
            IES_REP_Id_EmailReminder = 0;
            IES_IET_Id = 0;
            IES_IEM_Id = 0;
            IES_REG_Id = 0;
            IES_IAM_Id = 0;
            IES_MailSizeLimitMb = null;
            IES_REG_None = false;
            IES_NotUsedForReminders = false;
            IES_NotUsedForSummaries = false;
            IES_UseAsManualExcelExport = false;
            IES_ReducePdfFileSize = false;
            UseCount = 0;

            IES_Name = "";
            IES_Encoding = "";
            IES_FileName = "";
            IES_UserId = "";
            IES_Password = "";
            IES_ServiceAccount = false;
            IES_CustomerCode = "";
            IES_OfficeCode = "";
            IES_ArchiveFolder = "";
            IES_StartText = "";
            IES_EndText = "";

            IES_SshPrivateKey = "";
            IES_SshPrivateKeyPassword = "";
            IES_FtpUserName = "";
            IES_FtpPassword = "";
            IES_FtpURL = "";
            IES_FtpUploadFolder = "";
            IES_FtpUploadTargetFolder = "";

            IES_ApiClientId = "";
            IES_ApiClientKey = "";

            // Writes through to IsActive. The later IsActive = true stores the same value a second
            // time.
            IES_Active = true;

            IES_ItellaElectronicArchiving = "";
            IES_ItellaLetterClass = "";
            IES_FinvoiceVersion = "";
            IES_FinvoiceSoapSenderId = "";
            IES_EdifactUNBSender = "";
            IES_EdifactUNBReceiver = "";
            IES_EdifactUNBControlReference = "";
            IES_EmailAddressAllInvoices = "";

            IES_ForceManualCorrectionInvoice = true;

            IsActive = true;

            InvoiceExportCollections = new List<InvoiceExportCollection>();
            InvoiceExportCodes = new List<InvoiceExportCode>();
        }

        /// <summary>
        /// Reads only OFF_Id, IES_Id, IES_Name and IES_Active, so a narrow search query can fill a
        /// list entry. Every other property keeps its constructor value.
        /// </summary>
        public void LoadAsSearchResult(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            IES_Id = (int)dr["IES_Id"];
            IES_Name = (string)dr["IES_Name"];
            IES_Active = (bool)dr["IES_Active"];
        }

        /// <summary>
        /// Starts by calling LoadAsSearchResult, so the row must also contain OFF_Id, IES_Id,
        /// IES_Name and IES_Active. A missing column makes the indexer throw ArgumentException, and
        /// a DBNull under a direct cast throws InvalidCastException.
        /// </summary>
        public void Load(DataRow dr)
        {
            this.LoadAsSearchResult(dr);
            IES_IET_Id = Util.CheckForNullInteger(dr["IES_IET_Id"]);
            IES_REP_Id = Util.CheckForNullInteger(dr["IES_REP_Id"]);
            IES_REP_Id_Email = Util.CheckForNullInteger(dr["IES_REP_Id_Email"]);
            IES_REP_Id_EmailReminder = Util.CheckForNullInteger(dr["IES_REP_Id_EmailReminder"]);
            IES_IEM_Id = Util.CheckForNullInteger(dr["IES_IEM_Id"]);
            IES_REG_Id = Util.CheckForNullInteger(dr["IES_REG_Id"]);
            IES_IAM_Id = Util.CheckForNullInteger(dr["IES_IAM_Id"]);
            // A direct unbox needs the boxed value to be exactly int. For example, a boxed long 5
            // or a DBNull here throws InvalidCastException.
            IES_Order = (int)dr["IES_Order"];
            // The only nullable field, so the only one read with CheckForNullableInteger.
            IES_MailSizeLimitMb = Util.CheckForNullableInteger(dr["IES_MailSizeLimitMb"]);
            // From here on, the string and bool columns are unboxed directly. Each one must be
            // non-null in the row and of exactly the matching type.
            IES_Encoding = (string)dr["IES_Encoding"];
            IES_FileName = (string)dr["IES_FileName"];
            IES_UserId = (string)dr["IES_UserId"];
            IES_Password = (string)dr["IES_Password"];
            IES_ServiceAccount = (bool)dr["IES_ServiceAccount"];
            IES_CustomerCode = (string)dr["IES_CustomerCode"];
            IES_OfficeCode = (string)dr["IES_OfficeCode"];
            IES_ArchiveFolder = (string)dr["IES_ArchiveFolder"];
            IES_StartText = (string)dr["IES_StartText"];
            IES_EndText = (string)dr["IES_EndText"];

            IES_SshPrivateKey = (string)dr["IES_SshPrivateKey"];
            IES_SshPrivateKeyPassword = (string)dr["IES_SshPrivateKeyPassword"];

            IES_FtpUserName = (string)dr["IES_FtpUserName"];
            IES_FtpPassword = (string)dr["IES_FtpPassword"];
            IES_FtpURL = (string)dr["IES_FtpURL"];
            IES_FtpUploadFolder = (string)dr["IES_FtpUploadFolder"];
            IES_FtpUploadTargetFolder = (string)dr["IES_FtpUploadTargetFolder"];
            IES_FtpUseActiveFtp = (bool)dr["IES_FtpUseActiveFtp"];
            IES_FtpUseSecureFtp = (bool)dr["IES_FtpUseSecureFtp"];

            IES_ApiClientId = (string)dr["IES_ApiClientId"];
            IES_ApiClientKey = (string)dr["IES_ApiClientKey"];

            IES_ItellaElectronicArchiving = (string)dr["IES_ItellaElectronicArchiving"];
            IES_ItellaLetterClass = (string)dr["IES_ItellaLetterClass"];
            IES_FinvoiceVersion = (string)dr["IES_FinvoiceVersion"];
            IES_FinvoiceSoapSenderId = (string)dr["IES_FinvoiceSoapSenderId"];
            IES_EdifactUNBSender = (string)dr["IES_EdifactUNBSender"];
            IES_EdifactUNBReceiver = (string)dr["IES_EdifactUNBReceiver"];
            IES_EdifactUNBControlReference = (string)dr["IES_EdifactUNBControlReference"];
            IES_ItellaElectronicCopyDelivery = (bool)dr["IES_ItellaElectronicCopyDelivery"];
            IES_ItellaElectronicOnlyDelivery = (bool)dr["IES_ItellaElectronicOnlyDelivery"];
            IES_ItellaDuplex = (bool)dr["IES_ItellaDuplex"];
            IES_ItellaTest = (bool)dr["IES_ItellaTest"];
            IES_FinvoiceUseTagedInvoiceRows = (bool)dr["IES_FinvoiceUseTagedInvoiceRows"];
            IES_FinvoiceUseSpecificationRows = (bool)dr["IES_FinvoiceUseSpecificationRows"];
            IES_FinvoiceUseSenderId = (bool)dr["IES_FinvoiceUseSenderId"];
            IES_FinvoiceUseReceiverId = (bool)dr["IES_FinvoiceUseReceiverId"];
            IES_FinvoiceUseWeightUnit = (bool)dr["IES_FinvoiceUseWeightUnit"];
            IES_FinvoiceUseVolumeUnit = (bool)dr["IES_FinvoiceUseVolumeUnit"];
            IES_FinvoiceUsePackagesUnit = (bool)dr["IES_FinvoiceUsePackagesUnit"];
            IES_FinvoiceUseTimeUnit = (bool)dr["IES_FinvoiceUseTimeUnit"];
            IES_FinvoiceUseBBAN = (bool)dr["IES_FinvoiceUseBBAN"];
            IES_FinvoiceNoSoapMessage = (bool)dr["IES_FinvoiceNoSoapMessage"];
            IES_FinvoiceKuhneNagel = (bool)dr["IES_FinvoiceKuhneNagel"];
            IES_TaxIncluded = (bool)dr["IES_TaxIncluded"];
            IES_OneFilePerInvoice = (bool)dr["IES_OneFilePerInvoice"];
            IES_UseCustomerNumber = (bool)dr["IES_UseCustomerNumber"];
            IES_AttachPdf = (bool)dr["IES_AttachPdf"];
            IES_EmailUseOutlook = (bool)dr["IES_EmailUseOutlook"];
            IES_EmailUseOfficeAddressAsSender = (bool)dr["IES_EmailUseOfficeAddressAsSender"];
            // Only Load sets this and IES_TransformTemplate. Until Load runs they keep the null
            // left by the constructor.
            IES_XMLValidationSchema = (string)dr["IES_XMLValidationSchema"];
            IES_REG_None = (bool)dr["IES_REG_None"];
            IES_NotUsedForReminders = (bool)dr["IES_NotUsedForReminders"];
            IES_NotUsedForSummaries = (bool)dr["IES_NotUsedForSummaries"];
            IES_EmailAddressAllInvoices = (string)dr["IES_EmailAddressAllInvoices"];
            IES_ForceManualCorrectionInvoice = (bool)dr["IES_ForceManualCorrectionInvoice"];
            IES_UseSameEmailAddressForAllInvoices = (bool)dr["IES_UseSameEmailAddressForAllInvoices"];
            IES_XmlBaseIncludePdf = (bool)dr["IES_XmlBaseIncludePdf"];
            IES_UseAsManualExcelExport = (bool)dr["IES_UseAsManualExcelExport"];
            IES_ReducePdfFileSize = (bool)dr["IES_ReducePdfFileSize"];
            IES_TransformTemplate = (string)dr["IES_TransformTemplate"];
        }
    }

    /// <summary>
    /// Maps one code string and name to an export (ICO_IES_Id) together with a set of optional link
    /// ids.
    /// </summary>
    public class InvoiceExportCode : ModelBase
    {
        public int ICO_Id { get; set; }
        public int ICO_IES_Id { get; set; }
        public int ICO_TAX_Id { get; set; }
        public int ICO_REG_Id { get; set; }
        public int ICO_EU1_Id { get; set; }
        public int ICO_EU2_Id { get; set; }
        public int ICO_EU3_Id { get; set; }
        public int ICO_EU4_Id { get; set; }
        public int ICO_EU5_Id { get; set; }
        public int ICO_CCP_Id { get; set; }
        public int ICO_IPC_Id { get; set; }
        public string ICO_Code { get; set; }
        public string ICO_Name { get; set; }

        /// <summary>
        /// Only ICO_Code gets an empty-string start. ICO_Name stays null until Load.
        /// </summary>
        public InvoiceExportCode()
        {
            ICO_Code = "";
        }

        /// <summary>
        /// Static and empty. It reads nothing from the row, so Load's call to it has no effect on
        /// the instance.
        /// </summary>
        public static void LoadAsSearchResult(DataRow dr)
        {
        }

        /// <summary>
        /// Reads OFF_Id, ICO_Id and ICO_IES_Id with direct casts, so those three must be present
        /// and non-null. The remaining ids go through Util.CheckForNullInteger.
        /// </summary>
        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);
            OFF_Id = (int)dr["OFF_Id"];
            ICO_Id = (int)dr["ICO_Id"];
            ICO_IES_Id = (int)dr["ICO_IES_Id"];
            // These nine ids (TAX, REG, EU1 to EU5, CCP, IPC) go through the null helper, which
            // lets the row leave any of them DBNull.
            ICO_TAX_Id = Util.CheckForNullInteger(dr["ICO_TAX_Id"]);
            ICO_REG_Id = Util.CheckForNullInteger(dr["ICO_REG_Id"]);
            ICO_EU1_Id = Util.CheckForNullInteger(dr["ICO_EU1_Id"]);
            ICO_EU2_Id = Util.CheckForNullInteger(dr["ICO_EU2_Id"]);
            ICO_EU3_Id = Util.CheckForNullInteger(dr["ICO_EU3_Id"]);
            ICO_EU4_Id = Util.CheckForNullInteger(dr["ICO_EU4_Id"]);
            ICO_EU5_Id = Util.CheckForNullInteger(dr["ICO_EU5_Id"]);
            ICO_CCP_Id = Util.CheckForNullInteger(dr["ICO_CCP_Id"]);
            ICO_IPC_Id = Util.CheckForNullInteger(dr["ICO_IPC_Id"]);
            ICO_Code = (string)dr["ICO_Code"];
            ICO_Name = (string)dr["ICO_Name"];
        }
    }

    /// <summary>
    /// Row pairing an IEC_ICS_Id key with an IEC_IES_Id key under its own IEC_Id. All three, plus
    /// OFF_Id, are required ints.
    /// </summary>
    public class InvoiceExportCollection : ModelBase
    {
        public int IEC_Id { get; set; }
        public int IEC_ICS_Id { get; set; }
        public int IEC_IES_Id { get; set; }
        public InvoiceExportCollection()
        {
        }

        /// <summary>
        /// Static and empty, so calling it from Load has no effect.
        /// </summary>
        public static void LoadAsSearchResult(DataRow dr)
        {
        }

        /// <summary>
        /// Every column uses a direct int cast. A DBNull in any of the four throws
        /// InvalidCastException.
        /// </summary>
        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);
            OFF_Id = (int)dr["OFF_Id"];
            IEC_Id = (int)dr["IEC_Id"];
            IEC_ICS_Id = (int)dr["IEC_ICS_Id"];
            IEC_IES_Id = (int)dr["IEC_IES_Id"];
        }
    }

    /// <summary>
    /// Named setting record with an active flag and a default flag, both stored on ModelBase, and a
    /// list of InvoiceExport objects.
    /// </summary>
    public class InvoiceExportCollectionSetting : ModelBase
    {
        public int ICS_Id { get; set; }
        public string ICS_Name { get; set; }
        public string ICS_Descr { get; set; }

        /// <summary>
        /// Starts as an empty list. Neither load method fills it.
        /// </summary>
        public List<InvoiceExport> InvoiceExports { get; set; }

        /// <summary>
        /// A new setting is active, not default, and has empty name and description.
        /// </summary>
        public InvoiceExportCollectionSetting()
        {
            ICS_Name = "";
            ICS_Descr = "";
            IsActive = true;
            IsDefault = false;
            InvoiceExports = new List<InvoiceExport>();
        }

        /// <summary>
        /// The active flag comes from the ICS_Active column but is stored in ModelBase.IsActive.
        /// ICS_Descr is left for Load.
        /// </summary>
        public void LoadAsSearchResult(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            ICS_Id = (int)dr["ICS_Id"];
            ICS_Name = (string)dr["ICS_Name"];
            IsActive = (bool)dr["ICS_Active"];
            // Convert.ToBoolean accepts an integer as well as a bool, so a computed column works
            // here: 1 gives true and 0 gives false. A DBNull still throws.
            IsDefault = Convert.ToBoolean(dr["IsDefault"]);
        }

        /// <summary>
        /// Runs the search load first, then adds ICS_Descr. The row therefore needs all five search
        /// columns plus the description.
        /// </summary>
        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);
            ICS_Descr = (string)dr["ICS_Descr"];
        }
    }

    /// <summary>
    /// One export log entry: which invoice (INH_Id and INH_InvoiceNo) went through which export
    /// (IES_Id), when it happened, and to which receiver.
    /// </summary>
    public class InvoiceExportLog : ModelBase
    {
        public int IEL_Id { get; set; }
        public int INH_Id { get; set; }
        public int IES_Id { get; set; }
        public int INH_InvoiceNo { get; set; }
        public DateTime IEL_LogTime { get; set; }
        public int IES_IEM_Id { get; set; }
        public string Receiver { get; set; }

        /// <summary>
        /// Every column except IES_IEM_Id is cast directly, so only that one may be DBNull.
        /// </summary>
        public void Load(DataRow dr)
        {
            this.OFF_Id = (int)dr["OFF_Id"];
            this.IEL_Id = (int)dr["IEL_Id"];
            this.INH_Id = (int)dr["INH_Id"];
            this.IES_Id = (int)dr["IES_Id"];
            this.INH_InvoiceNo = (int)dr["INH_InvoiceNo"];
            this.IEL_LogTime = (DateTime)dr["IEL_LogTime"];
            // Read through the null helper, unlike the other ids in this method.
            this.IES_IEM_Id = Util.CheckForNullInteger(dr["IES_IEM_Id"]);
            this.Receiver = (string)dr["Receiver"];
        }
    }

    /// <summary>
    /// Per-customer log record with a customer id, an export id and a log time, all required.
    /// </summary>
    public class InvoiceExportLogOccation : ModelBase
    {
        public int CUS_Id { get; set; }
        public int IES_Id { get; set; }
        public DateTime IEL_LogTime { get; set; }

        /// <summary>
        /// Four direct casts. CUS_Id and IES_Id must be non-null ints, and IEL_LogTime must be a
        /// non-null DateTime.
        /// </summary>
        public void Load(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            CUS_Id = (int)dr["CUS_Id"];
            IES_Id = (int)dr["IES_Id"];
            IEL_LogTime = (DateTime)dr["IEL_LogTime"];
        }
    }

    /// <summary>
    /// Flat record of one invoice in a period. It combines invoice header, period, customer,
    /// currency, payment-term and contact-person columns from a single row.
    /// </summary>
    public class InvoicePeriodExportInvoice : ModelBase
    {
        public int INH_Id { get; set; }
        public int INP_Id { get; set; }
        public int IRO_Id { get; set; }
        public int IRE_Id { get; set; }
        public int IRT_Id { get; set; }
        public int INP_PeriodNo { get; set; }
        public DateTime INP_CreateDate { get; set; }
        public int INP_IPT_Id { get; set; }
        public int CUS_Id { get; set; }
        public string CUS_CustomerCode { get; set; }
        public string CUS_SUP_Code { get; set; }
        public string CUS_CustomerNumber { get; set; }
        public string CUS_Name { get; set; }
        public string CUS_OrgNo { get; set; }
        public string CUS_Phone1 { get; set; }
        public string CUS_FaxNo { get; set; }
        public string CUS_AddrLine1Inv { get; set; }
        public string CUS_AddrLine2Inv { get; set; }
        public string CUS_AddrLine3Inv { get; set; }
        public string CUS_CompanyInv { get; set; }
        public string CUS_StreetInv { get; set; }
        public string CUS_StreetNoInv { get; set; }
        public string CUS_ZipCodeInv { get; set; }
        public string CUS_CityInv { get; set; }
        public string CUS_InvRef { get; set; }
        public string CUS_EmailAddress { get; set; }
        public string CUS_EmailAddressInv { get; set; }
        public string CUS_VATNumber { get; set; }
        public string COU_Code { get; set; }
        public string CUS_CountryCode { get; set; }
        public string CUS_MainCustomerCode { get; set; }
        public string CUS_BankAccountNo { get; set; }
        /// <summary>
        /// Alias for ModelBase.IsActive, like IES_Active on InvoiceExport.
        /// </summary>
        public bool CUS_Active { get { return IsActive; } set { IsActive = value; } }
        /// <summary>
        /// The four amount columns are unboxed as decimal, so the row must hold System.Decimal
        /// values. A boxed double such as 12.5 throws InvalidCastException.
        /// </summary>
        public decimal INH_PayAmount_Standard { get; set; }
        public decimal INH_PayAmount_Customer { get; set; }
        public decimal INH_Tax_Standard { get; set; }
        public decimal INH_Tax_Customer { get; set; }
        /// <summary>
        /// NodaTime dates with no time part. Load fills both through Util.CheckForNullLocalDate
        /// instead of a cast.
        /// </summary>
        public NodaTime.LocalDate INH_InvoiceDate { get; set; }
        public NodaTime.LocalDate INH_MaturityDate { get; set; }
        public DateTime INH_CreateDate { get; set; }
        public int INH_InvoiceNo { get; set; }
        public string INH_OCRNumber { get; set; }
        public string INH_Reference_Office { get; set; }
        public int INP_REG_Id { get; set; }
        public int InvoiceNo_Referer { get; set; }
        public string CUR_Code { get; set; }
        public string CUR_ExternalCode { get; set; }
        public int IPC_Days { get; set; }
        public string ICC_Code { get; set; }
        public string OFF_AccountNoBG { get; set; }
        public string CPR_Name { get; set; }
        public string CPR_EmailAddress { get; set; }
        public string CPR_InvRef { get; set; }
        public DateTime CUS_ChangedDate { get; set; }
        /// <summary>
        /// Reads about fifty columns. Only IRO_Id, IRE_Id, IRT_Id, INP_REG_Id, the two invoice
        /// dates, CUR_Code, CUR_ExternalCode, ICC_Code and the three CPR_ strings pass through Util
        /// helpers. Every other column must be present and non-null, or the cast throws.
        /// </summary>
        public void Load(DataRow dr)
        {
            this.OFF_Id = (int)dr["OFF_Id"];
            this.INH_Id = (int)dr["INH_Id"];
            this.INP_Id = (int)dr["INP_Id"];
            // These three ids go through the null helper. INH_Id, INP_Id and CUS_Id above and
            // below are cast directly.
            this.IRO_Id = Util.CheckForNullInteger(dr["IRO_Id"]);
            this.IRE_Id = Util.CheckForNullInteger(dr["IRE_Id"]);
            this.IRT_Id = Util.CheckForNullInteger(dr["IRT_Id"]);
            this.INP_PeriodNo = (int)dr["INP_PeriodNo"];
            this.INP_CreateDate = (DateTime)dr["INP_CreateDate"];
            this.INP_IPT_Id = (int)dr["INP_IPT_Id"];
            this.CUS_Id = (int)dr["CUS_Id"];
            this.CUS_CustomerCode = (string)dr["CUS_CustomerCode"];
            this.CUS_SUP_Code = (string)dr["CUS_SUP_Code"];
            this.CUS_CustomerNumber = (string)dr["CUS_CustomerNumber"];
            this.CUS_Name = (string)dr["CUS_Name"];
            this.CUS_OrgNo = (string)dr["CUS_OrgNo"];
            this.CUS_Phone1 = (string)dr["CUS_Phone1"];
            this.CUS_FaxNo = (string)dr["CUS_FaxNo"];
            this.CUS_AddrLine1Inv = (string)dr["CUS_AddrLine1Inv"];
            this.CUS_AddrLine2Inv = (string)dr["CUS_AddrLine2Inv"];
            this.CUS_AddrLine3Inv = (string)dr["CUS_AddrLine3Inv"];
            this.CUS_CompanyInv = (string)dr["CUS_CompanyInv"];
            this.CUS_StreetInv = (string)dr["CUS_StreetInv"];
            this.CUS_StreetNoInv = (string)dr["CUS_StreetNoInv"];
            this.CUS_ZipCodeInv = (string)dr["CUS_ZipCodeInv"];
            this.CUS_CityInv = (string)dr["CUS_CityInv"];
            this.CUS_InvRef = (string)dr["CUS_InvRef"];
            this.CUS_EmailAddress = (string)dr["CUS_EmailAddress"];
            this.CUS_EmailAddressInv = (string)dr["CUS_EmailAddressInv"];
            this.CUS_VATNumber = (string)dr["CUS_VATNumber"];
            this.COU_Code = (string)dr["COU_Code"];
            this.CUS_CountryCode = (string)dr["CUS_CountryCode"];
            this.CUS_MainCustomerCode = (string)dr["CUS_MainCustomerCode"];
            this.CUS_BankAccountNo = (string)dr["CUS_BankAccountNo"];
            this.CUS_Active = (bool)dr["CUS_Active"];
            this.INH_PayAmount_Standard = (decimal)dr["INH_PayAmount_Standard"];
            this.INH_PayAmount_Customer = (decimal)dr["INH_PayAmount_Customer"];
            this.INH_Tax_Standard = (decimal)dr["INH_Tax_Standard"];
            this.INH_Tax_Customer = (decimal)dr["INH_Tax_Customer"];
            // Each date column goes through the helper, which returns a NodaTime.LocalDate for the
            // property.
            this.INH_InvoiceDate = Util.CheckForNullLocalDate(dr["INH_InvoiceDate"]);
            this.INH_MaturityDate = Util.CheckForNullLocalDate(dr["INH_MaturityDate"]);
            this.INH_CreateDate = (DateTime)dr["INH_CreateDate"];
            this.INH_InvoiceNo = (int)dr["INH_InvoiceNo"];
            this.INH_OCRNumber = (string)dr["INH_OCRNumber"];
            this.INH_Reference_Office = (string)dr["INH_Reference_Office"];
            this.INP_REG_Id = Util.CheckForNullInteger(dr["INP_REG_Id"]);
            this.InvoiceNo_Referer = (int)dr["InvoiceNo_Referer"];
            // These currency, code and contact-person strings use Util.CheckForNullString. The
            // customer strings above are cast directly and throw on DBNull.
            this.CUR_Code = Util.CheckForNullString(dr["CUR_Code"]);
            this.CUR_ExternalCode = Util.CheckForNullString(dr["CUR_ExternalCode"]);
            this.IPC_Days = (int)dr["IPC_Days"];
            this.ICC_Code = Util.CheckForNullString(dr["ICC_Code"]);
            this.OFF_AccountNoBG = (string)dr["OFF_AccountNoBG"];
            this.CPR_Name = Util.CheckForNullString(dr["CPR_Name"]);
            this.CPR_EmailAddress = Util.CheckForNullString(dr["CPR_EmailAddress"]);
            this.CPR_InvRef = Util.CheckForNullString(dr["CPR_InvRef"]);
            // Required DateTime. A DBNull change date throws InvalidCastException, as
            // INP_CreateDate and INH_CreateDate do.
            this.CUS_ChangedDate = (DateTime)dr["CUS_ChangedDate"];
        }

    }
}
