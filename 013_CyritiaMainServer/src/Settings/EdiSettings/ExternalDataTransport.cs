/*
 * Reads and writes external data transport settings for one OFF_Id through k2_etp_* stored
 * procedures on the injected IDatabaseAccess. It follows the same pattern as the transfer settings
 * class but has no child collection. Search maps the first result table into list models with
 * LoadAsSearchResult. GetSingle fully loads one row, or returns a blank model for id 0. Save sends
 * all connection, folder, email and credential settings in one call and writes the returned id
 * into the model.
 */
using System;
using System.Collections.Generic;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Settings.EdiSettings;
using Cyritia.Main.Utility;
using System.Data;

namespace Cyritia.Main.Server.Settings.EdiSettings;

/// <summary>
/// Every query in this class goes through the single IDatabaseAccess passed to the primary
/// constructor.
/// </summary>
public class ExternalDataTransport(IDatabaseAccess databaseAccess) : IEditorDataAccess, IExternalDataTransport, IDatabaseAccesssProperty
{
    private readonly IDatabaseAccess _databaseAccess = databaseAccess; 
    /// <summary>
    /// Returns the same instance held in _databaseAccess.
    /// </summary>
    public IDatabaseAccess DatabaseAccess => _databaseAccess;

    [MethodAccess(AOB_AccessObject.EDI_ExternalDataTransport, ACL_AccessLevel.Read)]
    public Main.Model.ExternalDataTransport GetNew(int OFF_Id)
    {
        // Builds the model in memory only and sets just OFF_Id, without calling the database.
        return new Main.Model.ExternalDataTransport {OFF_Id = OFF_Id};
    }

    [MethodAccess(AOB_AccessObject.EDI_ExternalDataTransport, ACL_AccessLevel.Update)]
    public Boolean SetActive(int OFF_Id, int ETP_Id, Boolean ETP_Active)
    {
        // Sends the flag for one transport, scoped by OFF_Id and ETP_Id, and returns the Boolean
        // that ExecuteNonQuery reports.
        return _databaseAccess.ExecuteNonQuery("k2_etp_set_active", "OFF_Id", OFF_Id, "ETP_Id", ETP_Id, "ETP_Active", ETP_Active);
    }

    [MethodAccess(AOB_AccessObject.EDI_ExternalDataTransport, ACL_AccessLevel.Delete)]
    public Boolean CheckDelete(int OFF_Id, int ETP_Id)
    {
        // The scalar from the check procedure goes through Util.CheckForNullInteger before it is
        // compared.
        var single = Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_etp_check_delete", "OFF_Id", OFF_Id, "ETP_Id", ETP_Id));
        // Deletion is allowed only for exactly 0; a result of 1 or more returns false.
        return single == 0;
    }

    [MethodAccess(AOB_AccessObject.EDI_ExternalDataTransport, ACL_AccessLevel.Delete)]
    public Boolean Delete(int OFF_Id, int ETP_Id)
    {
        // Delete does not run CheckDelete, so the check has to be called separately beforehand.
        return _databaseAccess.ExecuteNonQuery("k2_etp_delete", "OFF_Id", OFF_Id, "ETP_Id", ETP_Id);
    }

    [MethodAccess(AOB_AccessObject.EDI_ExternalDataTransport, ACL_AccessLevel.Update)]
    public Boolean ChangeOrder(int OFF_Id, int ETP_Id, Boolean Up)
    {
        return false;
    }

    [MethodAccess(AOB_AccessObject.EDI_ExternalDataTransport, ACL_AccessLevel.Update)]
    public Boolean ChangeOrderAlpha(int OFF_Id, Boolean falling)
    {
        return false;
    }

    [MethodAccess(AOB_AccessObject.EDI_ExternalDataTransport, ACL_AccessLevel.Read)]
    public List<Main.Model.ExternalDataTransport> Search(int OFF_Id, Boolean activeOnly)
    {
        // activeOnly is passed to the procedure, and the rows it returns are not filtered again
        // here.
        var ds = _databaseAccess.ExecuteDataSet("k2_etp_get_all", "OFF_Id", OFF_Id, "activeOnly", activeOnly);
        return FillModelList(ds);
    }

    /// <summary>
    /// Reads only the first table and builds one model per row with LoadAsSearchResult, keeping row
    /// order. No rows gives an empty list.
    /// </summary>
    private static List<Main.Model.ExternalDataTransport> FillModelList(DataSet ds)
    {
        var ret = new List<Main.Model.ExternalDataTransport>();
        foreach (DataRow r in ds.Tables[0].Rows)
        {
            var mod = new Main.Model.ExternalDataTransport();
            mod.LoadAsSearchResult(r);
            ret.Add(mod);
        }
        return ret;
    }

    /// <summary>
    /// GetSingle carries MethodAccess at both Read and Update level, while every other method in
    /// this class carries one.
    /// </summary>
    [MethodAccess(AOB_AccessObject.EDI_ExternalDataTransport, ACL_AccessLevel.Read)]
    [MethodAccess(AOB_AccessObject.EDI_ExternalDataTransport, ACL_AccessLevel.Update)]
    public Main.Model.ExternalDataTransport GetSingle(int OFF_Id, int ETP_Id)
    {
        //Get from database
        var ds = _databaseAccess.ExecuteDataSet("k2_etp_get_single", "OFF_Id", OFF_Id, "ETP_Id", ETP_Id);
        //Fill result
        var ret = new Main.Model.ExternalDataTransport();
        // With ETP_Id 0 the fetched DataSet is ignored and a blank model with only OFF_Id set is
        // returned. Any other id needs at least one row in the first table, because Rows[0] throws
        // otherwise.
        if (ETP_Id == 0)
        {
            ret.OFF_Id = OFF_Id;
        }
        else
        {
            //Fill single
            ret.Load(ds.Tables[0].Rows[0]);
        }
        return ret;
    }

    	
    [ReferenceIdValue()]
    [MethodAccess(AOB_AccessObject.EDI_ExternalDataTransport, ACL_AccessLevel.Update)]
    public void Save(Main.Model.ExternalDataTransport mod)
    {
        // The save procedure returns the id as a scalar that is unboxed straight to int and stored
        // in mod.ETP_Id. The cast fails if that scalar is null or not a boxed int. Only
        // ETP_OFF_Id_WebService passes through NullIfZeroOrEmpty, and all other values,
        // credentials included, are passed unchanged.
        mod.ETP_Id = (int)_databaseAccess.ExecuteScalar("k2_etp_save"
            //Key
            , "OFF_Id", mod.OFF_Id
            , "ETP_Id", mod.ETP_Id
            //Attributes
            , "ETP_UseActiveFtp", mod.ETP_UseActiveFtp
            , "ETP_UseSecureFtp", mod.ETP_UseSecureFtp
            , "ETP_UseExternalOrderLog", mod.ETP_UseExternalOrderLog
            , "ETP_UseExternalDataLog", mod.ETP_UseExternalDataLog
            , "ETP_SaveExternalDataLogProcessingTimes", mod.ETP_SaveExternalDataLogProcessingTimes
            , "ETP_DoNotDeleteFiles", mod.ETP_DoNotDeleteFiles
            , "ETP_DoNotDeleteFilesOnError", mod.ETP_DoNotDeleteFilesOnError
            , "ETP_ArchiveOriginalFileName", mod.ETP_ArchiveOriginalFileName
            , "ETP_ArchiveInRootFolder", mod.ETP_ArchiveInRootFolder
            , "ETP_OnlyGetFilesWithExtension", mod.ETP_OnlyGetFilesWithExtension
            , "ETP_UseTLS13", mod.ETP_UseTLS13
            , "ETP_DoNotSendCommonErrorsEmail", mod.ETP_DoNotSendCommonErrorsEmail
            , "ETP_SendWarningsEmail", mod.ETP_SendWarningsEmail
            , "ETP_RetryInterval", mod.ETP_RetryInterval
            , "ETP_ErrorEmailInterval", mod.ETP_ErrorEmailInterval
            , "ETP_SleepBeforeImport", mod.ETP_SleepBeforeImport
            , "ETP_SleepBeforeExport", mod.ETP_SleepBeforeExport
            , "ETP_DelayExportMinutes", mod.ETP_DelayExportMinutes
            , "ETP_OFF_Id_WebService", _databaseAccess.NullIfZeroOrEmpty(mod.ETP_OFF_Id_WebService) //Optional
            , "ETP_ClientId", mod.ETP_ClientId
            , "ETP_ClientSecret", mod.ETP_ClientSecret
            , "ETP_ClientScope", mod.ETP_ClientScope
            , "ETP_GrantType", mod.ETP_GrantType
            , "ETP_Name", mod.ETP_Name
            , "ETP_Method", mod.ETP_Method
            , "ETP_WebService", mod.ETP_WebService
            , "ETP_WebServiceProxy", mod.ETP_WebServiceProxy
            , "ETP_Rest", mod.ETP_Rest
            , "ETP_Username", mod.ETP_Username
            , "ETP_Password", mod.ETP_Password
            , "ETP_SshPrivateKey", mod.ETP_SshPrivateKey
            , "ETP_SshPrivateKeyPassword", mod.ETP_SshPrivateKeyPassword
            , "ETP_TokenURL", mod.ETP_TokenURL
            , "ETP_URL", mod.ETP_URL
            , "ETP_DownloadFolder", mod.ETP_DownloadFolder
            , "ETP_DownloadTargetFolder", mod.ETP_DownloadTargetFolder
            , "ETP_DownloadTargetFolderError", mod.ETP_DownloadTargetFolderError
            , "ETP_UploadFolder", mod.ETP_UploadFolder
            , "ETP_UploadTargetFolder", mod.ETP_UploadTargetFolder
            , "ETP_ArchiveFolder", mod.ETP_ArchiveFolder
            , "ETP_ArchiveFolderError", mod.ETP_ArchiveFolderError
            , "ETP_EmailRecipient", mod.ETP_EmailRecipient
            , "ETP_EmailRecipientError", mod.ETP_EmailRecipientError
            , "ETP_EmailSender", mod.ETP_EmailSender
            , "ETP_EmailSenderError", mod.ETP_EmailSenderError
            , "ETP_IgnoreFiles", mod.ETP_IgnoreFiles
            , "ETP_CodePage", mod.ETP_CodePage
            , "ETP_SoapAction", mod.ETP_SoapAction
            , "ETP_PollMessage", mod.ETP_PollMessage
            , "ETP_TransformTemplate", mod.ETP_TransformTemplate
        );
    }
}
