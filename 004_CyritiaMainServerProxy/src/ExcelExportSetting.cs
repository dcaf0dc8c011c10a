/*
 * Forwards each export-settings operation to the server in a single RestCall through the injected
 * caller, packing its arguments into a route-specific parameter object and returning what that
 * call yields. The methods keep no state beyond the shared caller, so they can be called in any
 * order, and every one sends OFF_Id alongside its other arguments.
 */
using Cyritia.Main.Api.Model.Parameters;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces;
using System.Data;

namespace Cyritia.Main.ServerProxy;

/// <summary>
/// Client-side implementation of IExcelExportSetting. Each method sends its arguments as a
/// parameter object to the matching /ExcelExportSetting/ route and returns the deserialized result.
/// </summary>
public class ExcelExportSetting : IExcelExportSetting
{
    /// <summary>
    /// Shared by all seven calls; it is set once in the constructor and never replaced.
    /// </summary>
    private readonly ICallerBase _callerBase;
    public ExcelExportSetting(ICallerBase callerBase)
    {
        _callerBase = callerBase;
    }

    public DataSet GetSettings(int OFF_Id, EET_ExcelExportType EET_Id)
    {
        return _callerBase.RestCall<DataSet>("/ExcelExportSetting/GetSettings/", new ExcelExportSettingGetSettingsParameter() { OFF_Id = OFF_Id, EET_Id = EET_Id });
    }

    public DataSet CreateSetting(int OFF_Id, EET_ExcelExportType EES_EET_Id, string EES_Name)
    {
        return _callerBase.RestCall<DataSet>("/ExcelExportSetting/CreateSetting/", new ExcelExportSettingCreateSettingParameter() { OFF_Id = OFF_Id, EES_EET_Id = EES_EET_Id, EES_Name = EES_Name });
    }

    public DataSet ChangeSetting(int OFF_Id, int EES_Id, string EES_Name)
    {
        return _callerBase.RestCall<DataSet>("/ExcelExportSetting/ChangeSetting/", new ExcelExportSettingChangeSettingParameter() { OFF_Id = OFF_Id, EES_Id = EES_Id, EES_Name = EES_Name });
    }

    public bool DeleteSetting(int OFF_Id, int EES_Id)
    {
        // Unlike the other calls, the delete asks RestCall for a bool rather than a DataSet.
        return _callerBase.RestCall<bool>("/ExcelExportSetting/DeleteSetting/", new ExcelExportSettingDeleteSettingParameter() { OFF_Id = OFF_Id, EES_Id = EES_Id });
    }

    public DataSet SaveColumn(int OFF_Id, int EEK_Id, int EEK_EES_Id, int EEK_EEC_Id, int EEK_Order, bool EEK_Visible)
    {
        // The parameter object's property names copy the argument names one for one, but renaming
        // an argument here does not change what is sent; the parameter class decides that.
        return _callerBase.RestCall<DataSet>("/ExcelExportSetting/SaveColumn/", new ExcelExportSettingSaveColumnParameter() { OFF_Id = OFF_Id, EEK_Id = EEK_Id, EEK_EES_Id = EEK_EES_Id, EEK_EEC_Id = EEK_EEC_Id, EEK_Order = EEK_Order, EEK_Visible = EEK_Visible });
    }

    public DataSet GetColumns(int OFF_Id, EET_ExcelExportType EET_Id, int EES_Id)
    {
        // Sends the export type and the setting id together, whereas GetVisibleColumns sends only
        // the setting id.
        return _callerBase.RestCall<DataSet>("/ExcelExportSetting/GetColumns/", new ExcelExportSettingGetColumnsParameter() { OFF_Id = OFF_Id, EET_Id = EET_Id, EES_Id = EES_Id });
    }

    public DataSet GetVisibleColumns(int OFF_Id, int EES_Id)
    {
        return _callerBase.RestCall<DataSet>("/ExcelExportSetting/GetVisibleColumns/", new ExcelExportSettingGetVisibleColumnsParameter() { OFF_Id = OFF_Id, EES_Id = EES_Id });
    }
}
