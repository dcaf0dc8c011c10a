/*
 * Describes one supplier-bill export setup: output encoding, file naming and archive folder, email
 * delivery options, FTP upload settings, a transform template and free-form settings text, plus
 * its export codes. The constructor gives every string property a non-null value, an ISO-8859-1
 * encoding and an active state. LoadAsSearchResult reads the id, name and active flag, and Load
 * builds on it with the remaining columns. SupplierBillExportCodes starts empty, and neither
 * loader fills it.
 */
using Cyritia.Main.Utility;
using System.Collections.Generic;
using System.Data;

namespace Cyritia.Main.Model
{
    public class SupplierBillExport : ModelBase
    {
        #region Properties
        public int SES_Id { get; set; }
        
        public int SES_SET_Id { get; set; }
        
        public int SES_IEM_Id { get; set; }
        public int SES_REP_Id_Email { get; set; }
        public string SES_Name { get; set; }

        public string SES_Encoding { get; set; }

        public string SES_FileName { get; set; }

        public string SES_ArchiveFolder { get; set; }

        public string SES_ExternalCode { get; set; }

        public string SES_ApiToken { get; set; }

        /// <summary>
        /// Property initializers run before the constructor body, which then assigns these same
        /// defaults again.
        /// </summary>
        public bool SES_EmailUseOutlook { get; set; } = false;

        public bool SES_EmailUseOfficeAddressAsSender { get; set; }

        public string SES_TransformTemplate { get; set; }

        public string SES_FtpUserName { get; set; }

        public string SES_FtpPassword { get; set; }

        public string SES_FtpURL { get; set; }

        public string SES_FtpUploadFolder { get; set; } = string.Empty;

        public string SES_FtpUploadTargetFolder { get; set; }

        public bool SES_FtpUseActiveFtp { get; set; } = false;

        public bool SES_FtpUseSecureFtp { get; set; } = false;

        public bool SES_UseSameEmailAddressForAllBills { get; set; }

        public string SES_EmailAddressAllBills { get; set; }

        public bool SES_OneFilePerBill { get; set; }

        public bool SES_ServiceAccount { get; set; }

        public bool SES_AttachPDF { get; set; }
        

        public string SES_Settings { get; set; }

        /// <summary>
        /// Forwards to the inherited IsActive; the constructor's SES_Active = true sets that base
        /// flag.
        /// </summary>
        public bool SES_Active { get => IsActive; set => IsActive = value; }

        public List<SupplierBillExportCode> SupplierBillExportCodes { get; set; } 
        
        #endregion Properties

        public SupplierBillExport()
        {
            SES_REP_Id_Email = 0;
            SES_IEM_Id = 0;
            SES_Name = string.Empty;
            // Default encoding name for a new setup; Load replaces it with the stored column
            // value.
            SES_Encoding = "ISO-8859-1";
            SES_FileName = string.Empty;
            SES_ArchiveFolder = string.Empty;
            SES_ExternalCode = string.Empty;
            SES_ApiToken = string.Empty;
            SES_EmailUseOutlook = false;
            SES_EmailUseOfficeAddressAsSender = false;
            SES_FtpUserName = string.Empty;
            SES_FtpPassword = string.Empty;
            SES_FtpURL = string.Empty;
            SES_FtpUploadFolder = string.Empty;
            SES_FtpUploadTargetFolder = string.Empty;
            SES_FtpUseActiveFtp = false;
            SES_FtpUseSecureFtp = false;
            SES_TransformTemplate = "";
            SES_UseSameEmailAddressForAllBills = false;
            SES_EmailAddressAllBills = "";
            SES_Settings = "";
            SES_Active = true;
            SupplierBillExportCodes = new List<SupplierBillExportCode>();
        }

        public void LoadAsSearchResult(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            SES_Id = (int)dr["SES_Id"];
            SES_Name = (string)dr["SES_Name"];
            SES_Active = (bool)dr["SES_Active"];
        }

        public void Load(DataRow dr)
        {
            // Runs the search-result fields first, so SES_Name and SES_Active are loaded only
            // there.
            LoadAsSearchResult(dr);
            SES_SET_Id = Util.CheckForNullInteger(dr["SES_SET_Id"]);
            SES_REP_Id_Email = Util.CheckForNullInteger(dr["SES_REP_Id_Email"]);
            SES_IEM_Id = Util.CheckForNullInteger(dr["SES_IEM_Id"]);
            // Each cast column must be non-null: a DBNull in any of them throws
            // InvalidCastException.
            SES_ExternalCode = (string)dr["SES_ExternalCode"];
            SES_ApiToken = (string)dr["SES_ApiToken"];
            SES_Encoding = (string)dr["SES_Encoding"];
            SES_FileName = (string)dr["SES_FileName"];
            SES_ArchiveFolder = (string)dr["SES_ArchiveFolder"];
            SES_EmailUseOutlook = (bool)dr["SES_EmailUseOutlook"];
            SES_EmailUseOfficeAddressAsSender = (bool)dr["SES_EmailUseOfficeAddressAsSender"];

            // The FTP text columns use ToString, so a DBNull becomes an empty string instead of
            // throwing, which matches the constructor defaults.
            SES_FtpUserName = dr["SES_FtpUserName"].ToString();
            SES_FtpPassword = dr["SES_FtpPassword"].ToString();
            SES_FtpURL = dr["SES_FtpURL"].ToString();
            SES_FtpUploadFolder = dr["SES_FtpUploadFolder"].ToString();
            SES_FtpUploadTargetFolder = dr["SES_FtpUploadTargetFolder"].ToString();
            SES_FtpUseActiveFtp = (bool)dr["SES_FtpUseActiveFtp"];
            SES_FtpUseSecureFtp = (bool)dr["SES_FtpUseSecureFtp"];
            // The template goes through Util.CheckForNullString rather than a cast or ToString.
            SES_TransformTemplate = Util.CheckForNullString(dr["SES_TransformTemplate"]);

            SES_UseSameEmailAddressForAllBills = (bool)dr["SES_UseSameEmailAddressForAllBills"];
            // Read with ToString like the FTP fields, so a null column gives an empty address
            // string.
            SES_EmailAddressAllBills = dr["SES_EmailAddressAllBills"].ToString();
            SES_OneFilePerBill = (bool)dr["SES_OneFilePerBill"];
            SES_ServiceAccount = (bool)dr["SES_ServiceAccount"];
            SES_AttachPDF = (bool)dr["SES_AttachPDF"];
            // Read the same way, so a null settings column yields an empty string.
            SES_Settings = dr["SES_Settings"].ToString();
        }
    }
}
