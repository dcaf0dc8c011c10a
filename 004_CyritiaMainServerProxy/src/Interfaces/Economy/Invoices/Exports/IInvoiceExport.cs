namespace Cyritia.Main.ServerProxy.Interfaces.Economy.Invoices.Exports
{
    using System.Collections.Generic;
    using System.Data;
    using Cyritia.Main.Model;

    /// <summary>
    /// Interface for accessing the billing export settings.
    /// </summary>
    public interface IInvoiceExport
    {
        /// <summary>
        /// Returns whether a transaction was started. SaveDs followed by SaveCodes belongs in one
        /// transaction.
        /// </summary>
        bool BeginTransaction();

        bool CommitTransaction();

        void RollbackTransaction();

        /// <summary>
        /// Builds an unsaved export setting. Save or SaveDs persists it.
        /// </summary>
        InvoiceExport GetNew(int OFF_Id);

        /// <summary>
        /// ActiveOnly set to false also returns inactive settings.
        /// </summary>
        List<InvoiceExport> Search(int OFF_Id, bool ActiveOnly);

        /// <summary>
        /// Model form of the single setting. GetSingleDs returns the same lookup as a DataSet.
        /// </summary>
        InvoiceExport GetSingle(int OFF_Id, int IES_Id);

        /// <summary>
        /// DataSet form of GetSingle, using the same key pair.
        /// </summary>
        DataSet GetSingleDs(int OFF_Id, int IES_Id);

        /// <summary>
        /// Model-based save. SaveDs is the field-by-field alternative.
        /// </summary>
        void Save(InvoiceExport mod);

        /// <summary>
        /// Save billing export settings.
        /// </summary>
        /// <param name="OFF_Id">Office ID</param>
        /// <param name="IES_Id">Billing ID (0 if new)</param>
        /// <param name="IES_REP_Id">Invoice Report ID</param>
        /// <param name="IES_REP_Id_Email">Invoice Report ID for e-mail</param>
        /// <param name="IES_REP_Id_EmailReminder">Invoice Report ID for e-mail reminder</param>
        /// <param name="IES_IET_Id">Invoice Export Type ID</param>
        /// <param name="IES_IEM_Id">Invoice Export Method ID</param>
        /// <param name="IES_REG_Id">Region ID. See region id codes for constants</param>
        /// <param name="IES_IAM_Id">Invoice Email Attached Mime type id</param>
        /// <param name="IES_MailSizeLimitMb">Max limit to split invoice attachments into separately sent mails (MB)</param>
        /// <param name="IES_Name">Billing name</param>
        /// <param name="IES_Encoding">Default encoding type of the exported file (1=ANSI, 2=UTF-8 with BOM, 3=UTF-8 without BOM)</param>
        /// <param name="IES_FileName">Exported file name</param>
        /// <param name="IES_UserId">Service user name</param>
        /// <param name="IES_Password">Service password</param>
        /// <param name="IES_CustomerCode">Service customer code</param>
        /// <param name="IES_OfficeCode">Service office code</param>
        /// <param name="IES_ArchiveFolder">Export file archive folder</param>
        /// <param name="IES_StartText">Text to insert in range start, eg. &lt;![CDATA[ </param>
        /// <param name="IES_EndText">Text to insert in range end, eg. ]]&gt; </param>
        /// <param name="IES_FtpURL">Ftp address</param>
        /// <param name="IES_FtpUserName">Ftp username</param>
        /// <param name="IES_FtpPassword">Ftp password</param>
        /// <param name="IES_FtpUploadFolder">Ftp upload path on local computer</param>
        /// <param name="IES_FtpUploadTargetFolder">Ftp upload path on remote server</param>
        /// <param name="IES_FtpUseActiveFtp">1 if Ftp use Active mode</param>
        /// <param name="IES_FtpUseSecureFtp">1 if Ftp use secure mode</param>
        /// <param name="IES_ItellaElectronicArchiving">Item electronic archive code</param>
        /// <param name="IES_ItellaLetterClass">Item print class</param>
        /// <param name="IES_FinvoiceVersion">Finvoice verson</param>
        /// <param name="IES_FinvoiceSoapSenderId">Finvoice sender id</param>
        /// <param name="IES_TaxIncluded">1 if total rows include tax (false = 0)</param>
        /// <param name="IES_OneFilePerInvoice">1 if each invoice exported as its own service message file. For uploaded invoices, setting this to 1 results each invoice exported in its own file.</param>
        /// <param name="IES_UseCustomerNumber">1 if finvoice uses customer number instead of account id</param>
        /// <param name="IES_ItellaDuplex">1 if itella uses duplex mode for printing</param>
        /// <param name="IES_ItellaTest">1 if itella test mode is used</param>
        /// <param name="IES_ItellaElectronicCopyDelivery">1 if itella is used for electronic copy delivery</param>
        /// <param name="IES_ItellaElectronicOnlyDelivery">1 if itella is used only for electronic copy delivery</param>
        /// <param name="IES_FinvoiceUseTagedInvoiceRows">1 if taged invoice rows for finvoice should be included (Tages=1 and TM-6=2)</param>
        /// <param name="IES_FinvoiceUseSpecificationRows">1 if invoice specification rows for finvoice should be included (Tagsp=2, NOT SUPPORTED)</param>
        /// <param name="IES_FinvoiceUseSenderId">1 if sender id is used</param>
        /// <param name="IES_FinvoiceUseReceiverId">1 if receiver id is used</param>
        /// <param name="IES_FinvoiceUseWeightUnit">Use weight as unit instead of kg when used amount as unit is enabled</param>
        /// <param name="IES_FinvoiceUseVolumeUnit">User volume as unit instead of m3 when used amount as unit is enabled</param>
        /// <param name="IES_FinvoiceUsePackagesUnit">Use packages as unit instead of pkgs (pieces as default unit)</param>
        /// <param name="IES_FinvoiceUseTimeUnit">Use hours as unit when used amount as unit is enabled</param>
        /// <param name="IES_FinvoiceUseBBAN">1 if user IBAN account instead of BBAN account</param>
        /// <param name="IES_FinvoiceNoSoapMessage">1 if soap wrapper should be omitted from finvoice export message</param>
        /// <param name="IES_FinvoiceLanmeTor">1 if finvoice message should be exported in the customer specific format</param>
        /// <param name="IES_AttachPdf">1 if PDF report should be attached to e-mail in e-mail export method</param>
        /// <param name="IES_EmailUseOutlook">1 if Outlook is used to sent e-mails. 0 will use SMTP parameters set in web config (ini file).</param>
        /// <param name="IES_EmailUseOfficeAddressAsSender">1 if Office email address is used as sender address in e-mail export method (not customer email) </param>
        /// <param name="IES_REG_None">1 is this billing is not related to a region</param>
        /// <param name="IES_NotUsedForReminders">Exclude this export from reminders</param>
        /// <param name="IES_NotUsedForSummaries">Exclude this export from summaries</param>
        /// <param name="IES_EdifactUNBSender">Edifact sender</param>
        /// <param name="IES_EdifactUNBReceiver">Edifact receiver</param>
        /// <param name="IES_EdifactUNBControlReference">Edifact control reference</param>
        /// <param name="IES_EmailAddressAllInvoices">If UseAllEmailsInOneMessage is 1, specifies email address in CC or BCC. Otherwhise, specifies email address in To</param>
        /// <param name="IES_UseSameEmailAddressForAllInvoices">1 if ALL email addresses should be used in one mail message to both CC (or BCC) and TO fields. ALL = 1 overrides EmailAddressAllInvoices -> CC/To</param>
        /// <param name="IES_XmlBaseIncludePdf">1 if PDF report should be added to Xml Base Message</param>
        /// <param name="IES_UseAsManualExcelExport">1 if this export method should also be used as export to CSV from the billing UI</param>
        /// <param name="IES_TransformTemplate">A&gt;Transform template for export message</param>
        /// <returns></returns>
        int SaveDs(
            int OFF_Id,
            int IES_Id,
            int IES_REP_Id,
            int IES_REP_Id_Email,
            int IES_REP_Id_EmailReminder,
            int IES_IET_Id,
            int IES_IEM_Id,
            int IES_REG_Id,
            int IES_IAM_Id,
            decimal? IES_MailSizeLimitMb,
            string IES_Name,
            string IES_Encoding,
            string IES_FileName,
            string IES_UserId,
            string IES_Password,
            string IES_CustomerCode,
            string IES_OfficeCode,
            string IES_ArchiveFolder,
            string IES_StartText,
            string IES_EndText,
            string IES_FtpURL,
            string IES_FtpUserName,
            string IES_FtpPassword,
            string IES_FtpUploadFolder,
            string IES_FtpUploadTargetFolder,
            bool IES_FtpUseActiveFtp,
            bool IES_FtpUseSecureFtp,
            string IES_ItellaElectronicArchiving,
            string IES_ItellaLetterClass,
            string IES_FinvoiceVersion,
            string IES_FinvoiceSoapSenderId,
            bool IES_TaxIncluded,
            bool IES_OneFilePerInvoice,
            bool IES_UseCustomerNumber,
            bool IES_ItellaDuplex,
            bool IES_ItellaTest,
            bool IES_ItellaElectronicCopyDelivery,
            bool IES_ItellaElectronicOnlyDelivery,
            bool IES_FinvoiceUseTagedInvoiceRows,
            bool IES_FinvoiceUseSpecificationRows,
            bool IES_FinvoiceUseSenderId,
            bool IES_FinvoiceUseReceiverId,
            bool IES_FinvoiceUseWeightUnit,
            bool IES_FinvoiceUseVolumeUnit,
            bool IES_FinvoiceUsePackagesUnit,
            bool IES_FinvoiceUseTimeUnit,
            bool IES_FinvoiceUseBBAN,
            bool IES_FinvoiceNoSoapMessage,
            bool IES_FinvoiceLanmeTor,
            bool IES_AttachPdf,
            bool IES_EmailUseOutlook,
            bool IES_EmailUseOfficeAddressAsSender,
            bool IES_REG_None,
            bool IES_NotUsedForReminders,
            bool IES_NotUsedForSummaries,
            string IES_EdifactUNBSender,
            string IES_EdifactUNBReceiver,
            string IES_EdifactUNBControlReference,
            string IES_EmailAddressAllInvoices,
            bool IES_UseSameEmailAddressForAllInvoices,
            bool IES_XmlBaseIncludePdf,
            bool IES_UseAsManualExcelExport,
            string IES_TransformTemplate);

        /// <summary>
        /// Save billing export code settings
        /// </summary>
        /// <param name="OFF_Id">Office id</param>
        /// <param name="ICO_Id">Billing code ID (0 if new)</param>
        /// <param name="ICO_IES_Id">Billing ID</param>
        /// <param name="ICO_TAX_Id">Tax rate ID</param>
        /// <param name="ICO_REG_Id">Region ID</param>
        /// <param name="ICO_EU1_Id">Economic Unit 1 ID</param>
        /// <param name="ICO_EU2_Id">Economic Unit 2 ID</param>
        /// <param name="ICO_EU3_Id">Economic Unit 3 ID</param>
        /// <param name="ICO_EU4_Id">Economic Unit 4 ID</param>
        /// <param name="ICO_EU5_Id">Economic Unit 5 ID</param>
        /// <param name="ICO_CCP_Id">Cost Pool ID</param>
        /// <param name="ICO_Code">Customer billing code</param>
        /// <returns></returns>
        int SaveCodes(
            int OFF_Id,
            int ICO_Id,
            int ICO_IES_Id,
            int ICO_TAX_Id,
            int ICO_REG_Id,
            int ICO_EU1_Id,
            int ICO_EU2_Id,
            int ICO_EU3_Id,
            int ICO_EU4_Id,
            int ICO_EU5_Id,
            int ICO_CCP_Id,
            string ICO_Code);

        /// <summary>
        /// Check before Delete, using the same key pair.
        /// </summary>
        bool CheckDelete(int OFF_Id, int IES_Id);

        bool Delete(int OFF_Id, int IES_Id);

        /// <summary>
        /// Deactivating a setting still leaves it listed when ActiveOnly is false.
        /// </summary>
        bool SetActive(int OFF_Id, int IES_Id, bool IES_Active);

        /// <summary>
        /// DataSet listing of export settings. ActiveOnly filters out inactive ones.
        /// </summary>
        DataSet GetAll(
            int OFF_Id,
            bool ActiveOnly);

        /// <summary>
        /// All data of one export setting, keyed by IES_Id.
        /// </summary>
        DataSet GetAllSingle(
            int OFF_Id,
            int IES_Id);

        DataSet GetAllReports(int OFF_Id);

        DataSet GetAllTypes(int OFF_Id);

        DataSet GetAllRegions(int OFF_Id);

        /// <summary>
        /// Codes of one export setting, as saved through SaveCodes.
        /// </summary>
        DataSet GetAllCodes(
            int OFF_Id,
            int IES_Id);

        // Generic methods that are needed due to UI EF Office Allocations

        bool ChangeOrder(int OFF_Id, int IES_Id, bool Up);

        /// <summary>
        /// Alphabetic reorder. The falling flag selects descending order.
        /// </summary>
        bool ChangeOrderAlpha(int OFF_Id, bool falling);
    }
}
