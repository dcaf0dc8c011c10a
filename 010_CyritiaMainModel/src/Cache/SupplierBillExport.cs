/*
 * Caches one supplier bill export row, copying its encoding, file, archive, email and FTP columns
 * from a DataRow into properties. The DataRow constructor calls Load, which calls
 * LoadAsSearchResult. Most columns use direct casts and must be present and non-null.
 * SES_TransformTemplate goes through Util.CheckForNullString, and SES_EmailAddressAllBills and
 * SES_Settings use ToString instead of a cast.
 */
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Cache
{
    public class SupplierBillExport : CacheItemModelBase
    {
        #region Properties
        /// <summary>
        /// These ids are read through Util.CheckForNullInteger rather than a cast.
        /// </summary>
        public int SES_SET_Id { get; set; }
        public int SES_IEM_Id { get; set; }
        public int SES_REP_Id_Email { get; set; }
        
        public string SES_Encoding { get; set; }
        public string SES_FileName { get; set; }
        public string SES_ArchiveFolder { get; set; }
        public string SES_ExternalCode { get; set; }
        public string SES_ApiToken { get; set; }
        public bool SES_EmailUseOutlook { get; set; }
        public bool SES_EmailUseOfficeAddressAsSender { get; set; }
        public string SES_FtpUserName { get; set; }
        public string SES_FtpPassword { get; set; }
        public string SES_FtpURL { get; set; }
        public string SES_FtpUploadFolder { get; set; }
        public string SES_FtpUploadTargetFolder { get; set; } 
        public bool SES_FtpUseActiveFtp { get; set; }
        public bool SES_FtpUseSecureFtp { get; set; }
        public string SES_TransformTemplate { get; set; }
        public bool SES_OneFilePerBill { get; set; }
        public bool SES_ServiceAccount { get; set; }
        public bool SES_AttachPDF { get; set; }
        public bool SES_UseSameEmailAddressForAllBills { get; set; }
        public string SES_EmailAddressAllBills { get; set; } 
        public string SES_Settings { get; set; }
        #endregion

        #region Constructors
        /// <summary>
        /// Leaves every setting at its default until a load method runs.
        /// </summary>
        public SupplierBillExport()
        { }

        public SupplierBillExport(DataRow dr)
        {
            this.Load(dr);
        }
        #endregion

        #region Implemented Interface Members
        #endregion

        #region Methods
        /// <summary>
        /// Does not set the inherited Code member; from the base class, only OFF_Id, Id, Order,
        /// Name and IsActive are read from the row.
        /// </summary>
        public void LoadAsSearchResult(DataRow dr)
        {
            this.OFF_Id = (int)dr["OFF_Id"];
            this.Id = (int)dr["SES_Id"];
            SES_SET_Id = Util.CheckForNullInteger(dr["SES_SET_Id"]);
            SES_IEM_Id = Util.CheckForNullInteger(dr["SES_IEM_Id"]);
            SES_REP_Id_Email = Util.CheckForNullInteger(dr["SES_REP_Id_Email"]);
            this.Order = (int)dr["SES_Order"];
            this.Name = (string)dr["SES_Name"];
            SES_Encoding = (string)dr["SES_Encoding"];
            SES_FileName = (string)dr["SES_FileName"];
            SES_ArchiveFolder = (string)dr["SES_ArchiveFolder"];
            SES_ExternalCode = (string)dr["SES_ExternalCode"];
            SES_ApiToken = (string)dr["SES_ApiToken"];
            SES_EmailUseOutlook = (bool)dr["SES_EmailUseOutlook"];
            SES_EmailUseOfficeAddressAsSender = (bool)dr["SES_EmailUseOfficeAddressAsSender"];
            SES_FtpUserName = (string)dr["SES_FtpUserName"];
            SES_FtpPassword = (string)dr["SES_FtpPassword"];
            SES_FtpURL = (string)dr["SES_FtpURL"];
            SES_FtpUploadFolder = (string)dr["SES_FtpUploadFolder"];
            SES_FtpUploadTargetFolder = (string)dr["SES_FtpUploadTargetFolder"];
            SES_FtpUseActiveFtp = (bool)dr["SES_FtpUseActiveFtp"];
            SES_FtpUseSecureFtp = (bool)dr["SES_FtpUseSecureFtp"];
            // This is the only string read through Util.CheckForNullString rather than a cast.
            SES_TransformTemplate = Util.CheckForNullString(dr["SES_TransformTemplate"]);
            SES_OneFilePerBill = (bool)dr["SES_OneFilePerBill"];
            SES_ServiceAccount = (bool)dr["SES_ServiceAccount"];
            SES_AttachPDF = (bool)dr["SES_AttachPDF"];
            SES_UseSameEmailAddressForAllBills = (bool)dr["SES_UseSameEmailAddressForAllBills"];
            // ToString is used instead of a cast, so a DBNull cell yields an empty string rather
            // than throwing; the same holds for SES_Settings below.
            SES_EmailAddressAllBills = dr["SES_EmailAddressAllBills"].ToString();
            SES_Settings = dr["SES_Settings"].ToString();
            IsActive = (bool)dr["SES_Active"];
        }

        /// <summary>
        /// Delegates to LoadAsSearchResult, so both methods read the same columns.
        /// </summary>
        public void Load(DataRow dr)
        {
            this.LoadAsSearchResult(dr);
        }
        #endregion
    }
}
