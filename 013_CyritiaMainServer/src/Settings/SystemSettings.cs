/*
 * Holds the system settings record and a few single-value lookups, each a stored procedure call
 * through the injected database access. The editor interface is met by activation, deletion and
 * ordering methods that do no database work and return true. Search and GetSingle read the same
 * procedure: Search returns search-result models for every row, and GetSingle returns a full model
 * from the first row. Save sends every field and stores the returned id, while
 * SetUpdateServerAndDownloadFolder changes just two of those fields.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Settings
{
  public class SystemSettings : Model.IEditorDataAccess, Interfaces.Settings.ISystemSettings, IDatabaseAccesssProperty
  {
    private readonly IDatabaseAccess _databaseAccess;

    public IDatabaseAccess DatabaseAccess
    {
      get { return _databaseAccess; }
    }

    public SystemSettings(IDatabaseAccess databaseAccess)
    {
      _databaseAccess = databaseAccess;
    }


    [MethodAccess(AOB_AccessObject._2571_SetupType, ACL_AccessLevel.View)]
    public Model.SystemSetting GetNew(int OFF_Id)
    {
      return new Model.SystemSetting() { OFF_Id = OFF_Id };
    }

    [MethodAccess(AOB_AccessObject._2571_SetupType, ACL_AccessLevel.View)]
    public bool SetActive(int OFF_Id, int SYS_Id, bool SYS_Active)
    {
      // Returns true with no database call; the delete and ordering methods below do the same, so
      // callers see success while nothing changes.
      return true;
    }

    #region Delete
    [MethodAccess(AOB_AccessObject._2571_SetupType, ACL_AccessLevel.Delete)]
    public bool CheckDelete(int OFF_Id, int SYS_Id)
    {
      return true;
    }

    [MethodAccess(AOB_AccessObject._2571_SetupType, ACL_AccessLevel.Delete)]
    public bool Delete(int OFF_Id, int SYS_Id)
    {
      return true;
    }
    #endregion

    #region Volgorde wijzigen
    [MethodAccess(AOB_AccessObject._2571_SetupType, ACL_AccessLevel.Edit)]
    public bool ChangeOrder(int OFF_Id, int SYS_Id, bool Up)
    {
      return true;
    }

    [MethodAccess(AOB_AccessObject._2571_SetupType, ACL_AccessLevel.Edit)]
    public bool ChangeOrderAlpha(int OFF_Id, bool falling)
    {
      return true;
    }
    #endregion

    #region Zoeken
    [MethodAccess(AOB_AccessObject._2571_SetupType, ACL_AccessLevel.View)]
    public List<Model.SystemSetting> Search(int OFF_Id, bool activeOnly)
    {
      // Uses the same procedure as GetSingle and sends only OFF_Id, so activeOnly has no effect;
      // each row of the first table becomes a search-result model.
      var ds = _databaseAccess.ExecuteDataSet("k2_sys_get_single", new object[] { "OFF_Id", OFF_Id });
      return FillModelList(ds);
    }

    private static List<Model.SystemSetting> FillModelList(DataSet ds)
    {
      var list = new List<Model.SystemSetting>();
      foreach (DataRow dr in ds.Tables[0].Rows)
      {
        var mod = new Model.SystemSetting();
        mod.LoadAsSearchResult(dr);
        list.Add(mod);
      }
      return list;
    }

    [MethodAccess(AOB_AccessObject._2571_SetupType, ACL_AccessLevel.View)]
    public Model.SystemSetting GetSingle(int OFF_Id)
    {
      var ds = _databaseAccess.ExecuteDataSet("k2_sys_get_single", new object[] { "OFF_Id", OFF_Id });

      var mod = new Model.SystemSetting();
      // Reads the first row without a check, so an office with no settings row throws
      // IndexOutOfRangeException.
      mod.Load(ds.Tables[0].Rows[0]);

      return mod;
    }

    /// <summary>
    /// Gated on NA_Null instead of the setup access object that the other methods use.
    /// </summary>
    [MethodAccess( AOB_AccessObject.NA_Null, ACL_AccessLevel.View)]
    public string GetTimeZoneId()
    {
      // Neither this lookup nor the next takes parameters or depends on an office; each converts
      // the procedure's single scalar through a Util helper.
      return Util.CheckForNullableString(_databaseAccess.ExecuteScalar("k2_sys_get_time_offset", Array.Empty<object>()));
    }

    [MethodAccess(AOB_AccessObject._2571_SetupType, ACL_AccessLevel.View)]
    public bool IsAzureSQLServer()
    {
      return Util.CheckForNullBool(_databaseAccess.ExecuteScalar("k2_sys_is_server_in_azure", Array.Empty<object>()));
    }
    #endregion

    [ReferenceIdValue]
    [MethodAccess(AOB_AccessObject._2571_SetupType, ACL_AccessLevel.Edit)]
    public void Save(Model.SystemSetting mod)
    {
      // Every field of the model is sent in one call, so fields left unset on the model are
      // written as they are. SYS_DTT_Id alone goes through NullIfZeroOrEmpty on the database
      // access, and unlike GetSingle no OFF_Id is sent. The scalar result is unboxed to int and
      // becomes SYS_Id.
      mod.SYS_Id = (int)_databaseAccess.ExecuteScalar("k2_sys_save", new object[]
        {
          "SYS_Id", mod.SYS_Id,
          "SYS_DTT_Id", _databaseAccess.NullIfZeroOrEmpty(mod.SYS_DTT_Id),
          "SYS_FTT_Id", mod.SYS_FTT_Id,
          "SYS_FTT_Id_EDILogData", mod.SYS_FTT_Id_EDILogData,
          "SYS_FTT_Id_Poller", mod.SYS_FTT_Id_Poller,
          "SYS_Guid", mod.SYS_Guid,
          "SYS_DatabaseBackupPath", mod.SYS_DatabaseBackupPath,
          "SYS_DailyTasksTime", mod.SYS_DailyTasksTime,
          "SYS_GenerateScheduledOrdersTime", mod.SYS_GenerateScheduledOrdersTime,
          "SYS_LastGenerateScheduledOrdersTime", mod.SYS_LastGenerateScheduledOrdersTime,
          "SYS_LastLogIdSent", mod.SYS_LastLogIdSent,
          "SYS_LastInvoiceLogSent", mod.SYS_LastInvoiceLogSent,
          "SYS_ExternalOrderLogDaysUntilCleanup", mod.SYS_ExternalOrderLogDaysUntilCleanup,
          "SYS_MessageProxyDaysUntilCleanup", mod.SYS_MessageProxyDaysUntilCleanup,
          "SYS_EstimatedTimeOfArrivalDaysUntilCleanup", mod.SYS_EstimatedTimeOfArrivalDaysUntilCleanup,
          "SYS_GenerateScheduledOrdersFutureDays", mod.SYS_GenerateScheduledOrdersFutureDays,
          "SYS_FileRetriever", mod.SYS_FileRetriever,
          "SYS_FileRetrieverPort",  mod.SYS_FileRetrieverPort,
          "SYS_MessageServer", mod.SYS_MessageServer,
          "SYS_MessageServerPort", mod.SYS_MessageServerPort,
          "SYS_MessageProxy",  mod.SYS_MessageProxy,
          "SYS_UpdateServer", mod.SYS_UpdateServer,
          "SYS_UpdateDownloadFolder", mod.SYS_UpdateDownloadFolder,
          "SYS_Culture", mod.SYS_Culture,
          "SYS_TimeZoneId", mod.SYS_TimeZoneId,
          "SYS_NoNightlyBackup", mod.SYS_NoNightlyBackup,
          "SYS_FileStoragePath", mod.SYS_FileStoragePath,
          "SYS_BlobStorageConnectionString", mod.SYS_BlobStorageConnectionString,
          "SYS_AzureAppRegistrationToken", mod.SYS_AzureAppRegistrationToken,
          "SYS_AzureTenantId", mod.SYS_AzureTenantId,
          "SYS_UseAzureAuthenticationProvider", mod.SYS_UseAzureAuthenticationProvider,
          "SYS_UseCyritiaAuthenticationProvider", mod.SYS_UseCyritiaAuthenticationProvider
        });
    }
    [MethodAccess(AOB_AccessObject._2571_SetupType, ACL_AccessLevel.Edit)]
    public bool SetUpdateServerAndDownloadFolder(string SYS_UpdateServer, string SYS_UpdateDownloadFolder)
    {
      // Changes only the two update fields, leaving the rest of the record as stored, and returns
      // the database access's bool result.
      return _databaseAccess.ExecuteNonQuery("k2_sys_set_update_server_and_download_folder", new object[] {
        "SYS_UpdateServer", SYS_UpdateServer,
        "SYS_UpdateDownloadFolder", SYS_UpdateDownloadFolder
        });
    }
  }
}
