/*
 * Carries the full set of invoice export settings for a save call, plus two small request shapes
 * for listing and fetching one setting. The save shape is flat: int ids, strings for names,
 * folders, credentials and text blocks, and bools that each switch one output option. Nothing here
 * validates the fields or links them to each other. Any consistency rule between a flag and the
 * string it goes with is left to the code that reads the object.
 */
using NodaTime;
using System;
using Cyritia.Main.Model.Accounting;

namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices.Exports
{
    /// <summary>
    /// Besides OFF_Id and IES_Id, seven more int ids follow, and all of them default to 0 when
    /// omitted.
    /// </summary>
    public class InvoiceExportSaveDsParameter
    {
        public int OFF_Id { get; set; }
        public int IES_Id { get; set; }
        public int IES_REP_Id { get; set; }
        public int IES_REP_Id_Email { get; set; }
        public int IES_REP_Id_EmailReminder { get; set; }
        public int IES_IET_Id { get; set; }
        public int IES_IEM_Id { get; set; }
        public int IES_REG_Id { get; set; }
        public int IES_IAM_Id { get; set; }
        /// <summary>
        /// The only nullable number in the class. Null and 0 are different states, and no bound is
        /// enforced, so a negative value is accepted as set.
        /// </summary>
        public Nullable<decimal> IES_MailSizeLimitMb { get; set; }
        public string IES_Name { get; set; }
        public string IES_Encoding { get; set; }
        public string IES_FileName { get; set; }
        public string IES_UserId { get; set; }
        /// <summary>
        /// Like every other text field, credentials are plain strings held as given; this class
        /// neither masks nor transforms them.
        /// </summary>
        public string IES_Password { get; set; }
        public string IES_CustomerCode { get; set; }
        public string IES_OfficeCode { get; set; }
        public string IES_ArchiveFolder { get; set; }
        public string IES_StartText { get; set; }
        public string IES_EndText { get; set; }
        public string IES_FtpURL { get; set; }
        public string IES_FtpUserName { get; set; }
        public string IES_FtpPassword { get; set; }
        public string IES_FtpUploadFolder { get; set; }
        public string IES_FtpUploadTargetFolder { get; set; }
        /// <summary>
        /// The two FTP flags are independent bools, so both can be true at once, and each starts
        /// false with no initializer.
        /// </summary>
        public bool IES_FtpUseActiveFtp { get; set; }
        public bool IES_FtpUseSecureFtp { get; set; }
        public string IES_ItellaElectronicArchiving { get; set; }
        public string IES_ItellaLetterClass { get; set; }
        public string IES_FinvoiceVersion { get; set; }
        public string IES_FinvoiceSoapSenderId { get; set; }
        public bool IES_TaxIncluded { get; set; }
        public bool IES_OneFilePerInvoice { get; set; }
        public bool IES_UseCustomerNumber { get; set; }
        public bool IES_ItellaDuplex { get; set; }
        public bool IES_ItellaTest { get; set; }
        public bool IES_ItellaElectronicCopyDelivery { get; set; }
        public bool IES_ItellaElectronicOnlyDelivery { get; set; }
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
        public bool IES_AttachPdf { get; set; }
        public bool IES_EmailUseOutlook { get; set; }
        public bool IES_EmailUseOfficeAddressAsSender { get; set; }
        /// <summary>
        /// This flag and IES_REG_Id are kept side by side, and neither is derived from the other.
        /// </summary>
        public bool IES_REG_None { get; set; }
        public bool IES_NotUsedForReminders { get; set; }
        public bool IES_NotUsedForSummaries { get; set; }
        public string IES_EdifactUNBSender { get; set; }
        public string IES_EdifactUNBReceiver { get; set; }
        public string IES_EdifactUNBControlReference { get; set; }
        public string IES_EmailAddressAllInvoices { get; set; }
        /// <summary>
        /// Pairs with IES_EmailAddressAllInvoices above; this flag can be true while that string is
        /// still null.
        /// </summary>
        public bool IES_UseSameEmailAddressForAllInvoices { get; set; }
        public bool IES_XmlBaseIncludePdf { get; set; }
        public bool IES_UseAsManualExcelExport { get; set; }
        /// <summary>
        /// The last field of the save shape; like every string here, it is null unless the caller
        /// sets it.
        /// </summary>
        public string IES_TransformTemplate { get; set; }
    }

    /// <summary>
    /// ShowInactive defaults to false, so a request that omits it carries false.
    /// </summary>
    public class InvoiceExportSettingGetAllParameter
    {
        public int OFF_Id { get; set; }
        public bool ShowInactive { get; set; }
    }

    /// <summary>
    /// This single-record request is keyed by ICS_Id, not by IES_Id as the save shape is.
    /// </summary>
    public class InvoiceExportSettingGetAllSingleParameter
    {
        public int OFF_Id { get; set; }
        public int ICS_Id { get; set; }
    }
}
