/*
 * Holds the connection, file-handling and error-mail settings of one external data transport and
 * fills them from an ADO.NET DataRow. The constructor sets defaults: the FTP method, the
 * ISO-8859-1 code page, both log flags and TLS 1.3 on, and empty text for most strings.
 * LoadAsSearchResult overwrites only the id, name and active flag, while Load overwrites every
 * column and rewrites two text values so callers compare against one spelling. The active state is
 * kept in the inherited IsActive through ETP_Active.
 */
using System.Data;
using System.Text.Json.Serialization;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model
{
    public class ExternalDataTransport : ModelBase
    {
        public int ETP_Id { get; set; }
        public bool ETP_UseActiveFtp { get; set; }
        public bool ETP_UseSecureFtp { get; set; }

        /// <summary>
        /// JsonIgnoreCondition.Never keeps this flag in System.Text.Json output even when it is
        /// false. If a false were omitted, deserializing would run the constructor and leave the
        /// value at its default of true, turning the setting on again.
        /// </summary>
        [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
        public bool ETP_UseExternalOrderLog { get; set; }

        [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
        public bool ETP_UseExternalDataLog { get; set; }

        public bool ETP_SaveExternalDataLogProcessingTimes { get; set; }
        public bool ETP_DoNotDeleteFiles { get; set; }
        public bool ETP_DoNotDeleteFilesOnError { get; set; }
        public bool ETP_ArchiveOriginalFileName { get; set; }
        public bool ETP_ArchiveInRootFolder { get; set; }
        public bool ETP_OnlyGetFilesWithExtension { get; set; }

        /// <summary>
        /// Kept in JSON for the same reason as the log flags: an omitted false would come back as
        /// the constructor's true.
        /// </summary>
        [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
        public bool ETP_UseTLS13 { get; set; }

        public bool ETP_DoNotSendCommonErrorsEmail { get; set; }
        public bool ETP_SendWarningsEmail { get; set; }
        public int ETP_RetryInterval { get; set; }
        public int ETP_ErrorEmailInterval { get; set; }

        /// <summary>
        /// Always serialized, so a 0 is written out; if it were dropped, reading it back would
        /// restore the constructor's 3.
        /// </summary>
        [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
        public int ETP_SleepBeforeImport { get; set; }

        public int ETP_SleepBeforeExport { get; set; }
        public int ETP_DelayExportMinutes { get; set; }
        /// <summary>
        /// The only column Load reads through a Util helper (CheckForNullInteger), so it is the
        /// only column that may be null in the database.
        /// </summary>
        public int ETP_OFF_Id_WebService { get; set; }
        public string ETP_ClientId { get; set; }
        public string ETP_ClientSecret { get; set; }
        public string ETP_ClientScope { get; set; }
        public string ETP_GrantType { get; set; }
        public string ETP_Name { get; set; }
        public string ETP_Method { get; set; }
        public string ETP_WebService { get; set; }
        public string ETP_WebServiceProxy { get; set; }
        public string ETP_Rest { get; set; }
        public string ETP_Username { get; set; }
        public string ETP_Password { get; set; }
        public string ETP_SshPrivateKey { get; set; }
        public string ETP_SshPrivateKeyPassword { get; set; }
        public string ETP_TokenURL { get; set; }
        public string ETP_URL { get; set; }
        public string ETP_DownloadFolder { get; set; }
        public string ETP_DownloadTargetFolder { get; set; }
        public string ETP_DownloadTargetFolderError { get; set; }
        public string ETP_UploadFolder { get; set; }
        public string ETP_UploadTargetFolder { get; set; }
        public string ETP_ArchiveFolder { get; set; }
        public string ETP_ArchiveFolderError { get; set; }
        public string ETP_EmailRecipient { get; set; }
        public string ETP_EmailRecipientError { get; set; }
        public string ETP_EmailSender { get; set; }
        public string ETP_EmailSenderError { get; set; }
        public string ETP_IgnoreFiles { get; set; }
        public string ETP_CodePage { get; set; }
        public string ETP_SoapAction { get; set; }
        public string ETP_PollMessage { get; set; }
        public string ETP_TransformTemplate { get; set; }
        /// <summary>
        /// Forwards to the inherited IsActive, so this property and IsActive always report the same
        /// value.
        /// </summary>
        public bool ETP_Active { get => IsActive; set => IsActive = value; }

        /// <summary>
        /// Defaults for a new transport. LoadAsSearchResult overwrites only three fields, so every
        /// other property of a search result keeps these values.
        /// </summary>
        public ExternalDataTransport()
        {
            ETP_Name = "";
            ETP_ClientId = "";
            ETP_ClientSecret = "";
            ETP_ClientScope = "";
            ETP_GrantType = "";
            ETP_WebService = "";
            ETP_WebServiceProxy = "";
            ETP_Rest = "";
            ETP_Username = "";
            ETP_Password = "";
            ETP_SshPrivateKey = "";
            ETP_SshPrivateKeyPassword = "";
            ETP_TokenURL = "";
            ETP_URL = "";
            ETP_DownloadFolder = "";
            ETP_DownloadTargetFolder = "";
            ETP_UploadFolder = "";
            ETP_UploadTargetFolder = "";
            ETP_ArchiveFolder = "";
            ETP_ArchiveFolderError = "";
            ETP_EmailRecipient = "";
            ETP_EmailSender = "";
            ETP_IgnoreFiles = "";
            ETP_DownloadTargetFolderError = "";
            ETP_SoapAction = "";
            ETP_PollMessage = "";
            ETP_TransformTemplate = "";
            // FTP is the default method; Load may replace it with any stored text, after mapping
            // MAIL to EMAIL.
            ETP_Method = "FTP";
            ETP_CodePage = "ISO-8859-1";
            ETP_UseExternalOrderLog = true;
            ETP_UseExternalDataLog = true;
            ETP_DoNotSendCommonErrorsEmail = false;
            ETP_SendWarningsEmail = false;
            ETP_RetryInterval = 0;
            ETP_ErrorEmailInterval = 0;
            // This is the only nonzero integer default, and its property carries JsonIgnore Never
            // so a deliberate 0 is not lost in JSON.
            ETP_SleepBeforeImport = 3;
            ETP_SleepBeforeExport = 0;
            ETP_DelayExportMinutes = 0;
            // Unlike the other strings, the two error-mail fields start with a fixed address
            // rather than empty text.
            ETP_EmailRecipientError = "edi_error@mail.example";
            ETP_EmailSenderError = "edi_error@mail.example";
            ETP_UseTLS13 = true;
            ETP_Active = true;
        }

        /// <summary>
        /// Reads only OFF_Id, ETP_Id, ETP_Name and ETP_Active, then clears the inherited IsDefault;
        /// all connection settings keep their constructor defaults.
        /// </summary>
        public void LoadAsSearchResult(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            ETP_Id = (int)dr["ETP_Id"];
            ETP_Name = (string)dr["ETP_Name"];
            ETP_Active = (bool)dr["ETP_Active"];
            IsDefault = false;
        }

        /// <summary>
        /// Overwrites every property from one row. All columns except ETP_OFF_Id_WebService are
        /// cast directly, so each must be non-null and of the exact CLR type, or the method throws
        /// partway through and leaves the object partly updated.
        /// </summary>
        public void Load(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            ETP_Id = (int)dr["ETP_Id"];
            ETP_UseActiveFtp = (bool)dr["ETP_UseActiveFtp"];
            ETP_UseSecureFtp = (bool)dr["ETP_UseSecureFtp"];
            ETP_UseExternalOrderLog = (bool)dr["ETP_UseExternalOrderLog"];
            ETP_UseExternalDataLog = (bool)dr["ETP_UseExternalDataLog"];
            ETP_SaveExternalDataLogProcessingTimes = (bool)dr["ETP_SaveExternalDataLogProcessingTimes"];
            ETP_DoNotDeleteFiles = (bool)dr["ETP_DoNotDeleteFiles"];
            ETP_DoNotDeleteFilesOnError = (bool)dr["ETP_DoNotDeleteFilesOnError"];
            ETP_ArchiveOriginalFileName = (bool)dr["ETP_ArchiveOriginalFileName"];
            ETP_ArchiveInRootFolder = (bool)dr["ETP_ArchiveInRootFolder"];
            ETP_OnlyGetFilesWithExtension = (bool)dr["ETP_OnlyGetFilesWithExtension"];
            ETP_UseTLS13 = (bool)dr["ETP_UseTLS13"];
            ETP_DoNotSendCommonErrorsEmail = (bool)dr["ETP_DoNotSendCommonErrorsEmail"];
            ETP_SendWarningsEmail = (bool)dr["ETP_SendWarningsEmail"];
            ETP_RetryInterval = (int)dr["ETP_RetryInterval"];
            ETP_ErrorEmailInterval = (int)dr["ETP_ErrorEmailInterval"];
            ETP_SleepBeforeImport = (int)dr["ETP_SleepBeforeImport"];
            ETP_SleepBeforeExport = (int)dr["ETP_SleepBeforeExport"];
            ETP_DelayExportMinutes = (int)dr["ETP_DelayExportMinutes"];
            ETP_OFF_Id_WebService = Util.CheckForNullInteger(dr["ETP_OFF_Id_WebService"]);
            ETP_ClientId = (string)dr["ETP_ClientId"];
            ETP_ClientSecret = (string)dr["ETP_ClientSecret"];
            ETP_ClientScope = (string)dr["ETP_ClientScope"];
            ETP_GrantType = (string)dr["ETP_GrantType"];
            ETP_Name = (string)dr["ETP_Name"];
            ETP_Method = (string)dr["ETP_Method"];

            // String == is an ordinal, case-sensitive comparison, so only the exact text MAIL
            // becomes EMAIL; for example, "mail" or "Mail" is kept as read.
            if (ETP_Method == "MAIL")
            {
                ETP_Method = "EMAIL";
            }

            ETP_WebService = (string)dr["ETP_WebService"];

            // Several stored service names are collapsed to one value, so code that compares
            // ETP_WebService sees a single name for all of them. The test is case-sensitive, which
            // is why two of the listed spellings differ only in letter case; any other casing
            // passes through unchanged.
            if (ETP_WebService == "K2CLOUD" || ETP_WebService == "K2LINKTEST" || ETP_WebService == "K2Link" || ETP_WebService == "K2LINK")
            {
                ETP_WebService = "OPTERLINK";
            }

            ETP_WebServiceProxy = (string)dr["ETP_WebServiceProxy"];
            ETP_Rest = (string)dr["ETP_Rest"];
            ETP_Username = (string)dr["ETP_Username"];
            ETP_Password = (string)dr["ETP_Password"];
            ETP_SshPrivateKey = (string)dr["ETP_SshPrivateKey"];
            ETP_SshPrivateKeyPassword = (string)dr["ETP_SshPrivateKeyPassword"];
            ETP_TokenURL = (string)dr["ETP_TokenURL"];
            ETP_URL = (string)dr["ETP_URL"];
            ETP_DownloadFolder = (string)dr["ETP_DownloadFolder"];
            ETP_DownloadTargetFolder = (string)dr["ETP_DownloadTargetFolder"];
            ETP_DownloadTargetFolderError = (string)dr["ETP_DownloadTargetFolderError"];
            ETP_UploadFolder = (string)dr["ETP_UploadFolder"];
            ETP_UploadTargetFolder = (string)dr["ETP_UploadTargetFolder"];
            ETP_ArchiveFolder = (string)dr["ETP_ArchiveFolder"];
            ETP_ArchiveFolderError = (string)dr["ETP_ArchiveFolderError"];
            ETP_EmailRecipient = (string)dr["ETP_EmailRecipient"];
            ETP_EmailRecipientError = (string)dr["ETP_EmailRecipientError"];
            ETP_EmailSender = (string)dr["ETP_EmailSender"];
            ETP_EmailSenderError = (string)dr["ETP_EmailSenderError"];
            ETP_IgnoreFiles = (string)dr["ETP_IgnoreFiles"];
            ETP_CodePage = (string)dr["ETP_CodePage"];
            ETP_SoapAction = (string)dr["ETP_SoapAction"];
            ETP_PollMessage = (string)dr["ETP_PollMessage"];
            ETP_TransformTemplate = (string)dr["ETP_TransformTemplate"];
            // Sets the inherited IsActive through the forwarding property.
            ETP_Active = (bool)dr["ETP_Active"];
        }
    }
}
