/*
 * Proxies report lookup and maintenance. Each method builds its own parameter object from its
 * arguments and sends it to the injected caller with a route under the ReportsReport prefix. It
 * returns whatever the caller yields, typed as a DataSet, a bool, a report model or a list of
 * them. One set of methods serves both IEditorDataAccess and IReport. Nothing is cached, so every
 * call goes to the caller afresh.
 */
using System.Data;
using Cyritia.Main.Api.Model.Parameters.Reports;
using Cyritia.Main.Server.Interfaces.Reports;
using Cyritia.Main.Model;
using Cyritia.Main.Api.Model.Models;

namespace Cyritia.Main.ServerProxy.Reports;

/// <summary>
/// Inside this class the simple name Report means the proxy itself. That is why the model type is
/// written out in full as Cyritia.Main.Model.Report in the signatures below.
/// </summary>
public class Report(ICallerBase callerBase) : IEditorDataAccess, IReport
{
    private readonly ICallerBase _callerBase = callerBase;

    /// <summary>
    /// ShowInactive is sent as given. The returned DataSet is not filtered here.
    /// </summary>
    public DataSet GetAll(int OFF_Id, bool ShowInactive)
    {
        return _callerBase.RestCall<DataSet>(
        "/ReportsReport/GetAll/",
        new ReportGetAllParameter()
        {
            OFF_Id = OFF_Id,
            ShowInactive = ShowInactive,
        });
    }

    public DataSet GetOfficeImages(int OFF_Id)
    {
        return _callerBase.RestCall<DataSet>(
        "/ReportsReport/GetOfficeImages/",
        new ReportGetOfficeImagesParameter()
        {
            OFF_Id = OFF_Id,
        });
    }

    /// <summary>
    /// Takes the same OFF_Id and REP_Id pair as GetSingle, but the result is an untyped DataSet
    /// rather than a report model.
    /// </summary>
    public DataSet GetAllSingleOld(int OFF_Id, int REP_Id)
    {
        return _callerBase.RestCall<DataSet>(
        "/ReportsReport/GetAllSingleOld/",
        new ReportGetAllSingleOldParameter()
        {
            OFF_Id = OFF_Id,
            REP_Id = REP_Id,
        });
    }

    /// <summary>
    /// Like GetAllSingleOld, this keys on OFF_Id and REP_Id and hands back the caller's DataSet
    /// without any processing.
    /// </summary>
    public DataSet GetDataOld(int OFF_Id, int REP_Id)
    {
        return _callerBase.RestCall<DataSet>(
        "/ReportsReport/GetDataOld/",
        new ReportGetDataOldParameter()
        {
            OFF_Id = OFF_Id,
            REP_Id = REP_Id,
        });
    }

    /// <summary>
    /// REP_Subject, REP_Data, saveOldVersion and user_id are forwarded as they are. The bool
    /// returned is the caller's answer, not the result of a local check.
    /// </summary>
    public bool SaveData(int OFF_Id, int REP_Id, string REP_Subject, string REP_Data, bool saveOldVersion, int user_id)
    {
        return _callerBase.RestCall<bool>(
        "/ReportsReport/SaveData/",
        new ReportSaveDataParameter()
        {
            OFF_Id = OFF_Id,
            REP_Id = REP_Id,
            REP_Subject = REP_Subject,
            REP_Data = REP_Data,
            saveOldVersion = saveOldVersion,
            user_id = user_id,
        });
    }

    /// <summary>
    /// Only OFF_Id is sent. The model comes entirely from the caller.
    /// </summary>
    public Cyritia.Main.Model.Report GetNew(int OFF_Id)
    {
        return _callerBase.RestCall<Cyritia.Main.Model.Report>(
        "/ReportsReport/GetNew/",
        new ReportGetNewParameter()
        {
            OFF_Id = OFF_Id,
        });
    }

    /// <summary>
    /// Unlike SetActive, the result is a list of report models rather than a bool, taken straight
    /// from the caller.
    /// </summary>
    public List<Cyritia.Main.Model.Report> SetDefault(int OFF_Id, int REP_Id)
    {
        return _callerBase.RestCall<List<Cyritia.Main.Model.Report>>(
        "/ReportsReport/SetDefault/",
        new ReportSetDefaultParameter()
        {
            OFF_Id = OFF_Id,
            REP_Id = REP_Id,
        });
    }

    public bool SetActive(int OFF_Id, int REP_Id, bool REP_Active)
    {
        return _callerBase.RestCall<bool>(
        "/ReportsReport/SetActive/",
        new ReportSetActiveParameter()
        {
            OFF_Id = OFF_Id,
            REP_Id = REP_Id,
            REP_Active = REP_Active,
        });
    }

    /// <summary>
    /// CheckDelete and Delete are separate round trips, and Delete does not run this check itself.
    /// Code that needs the check has to call this first.
    /// </summary>
    public bool CheckDelete(int OFF_Id, int REP_Id)
    {
        return _callerBase.RestCall<bool>(
        "/ReportsReport/CheckDelete/",
        new ReportCheckDeleteParameter()
        {
            OFF_Id = OFF_Id,
            REP_Id = REP_Id,
        });
    }

    public bool Delete(int OFF_Id, int REP_Id)
    {
        return _callerBase.RestCall<bool>(
        "/ReportsReport/Delete/",
        new ReportDeleteParameter()
        {
            OFF_Id = OFF_Id,
            REP_Id = REP_Id,
        });
    }

    /// <summary>
    /// Moves the single entry REP_Id in the direction given by Up. ChangeOrderAlpha below takes no
    /// REP_Id, only OFF_Id and falling.
    /// </summary>
    public bool ChangeOrder(int OFF_Id, int REP_Id, bool Up)
    {
        return _callerBase.RestCall<bool>(
        "/ReportsReport/ChangeOrder/",
        new ReportChangeOrderParameter()
        {
            OFF_Id = OFF_Id,
            REP_Id = REP_Id,
            Up = Up,
        });
    }

    public bool ChangeOrderAlpha(int OFF_Id, bool falling)
    {
        return _callerBase.RestCall<bool>(
        "/ReportsReport/ChangeOrderAlpha/",
        new ReportChangeOrderAlphaParameter()
        {
            OFF_Id = OFF_Id,
            falling = falling,
        });
    }

    /// <summary>
    /// activeOnly is forwarded as given, and the list comes back from the caller unchanged.
    /// </summary>
    public List<Cyritia.Main.Model.Report> Search(int OFF_Id, bool activeOnly)
    {
        return _callerBase.RestCall<List<Cyritia.Main.Model.Report>>(
        "/ReportsReport/Search/",
        new ReportSearchParameter()
        {
            OFF_Id = OFF_Id,
            activeOnly = activeOnly,
        });
    }

    public Cyritia.Main.Model.Report GetSingle(int OFF_Id, int REP_Id)
    {
        return _callerBase.RestCall<Cyritia.Main.Model.Report>(
        "/ReportsReport/GetSingle/",
        new ReportGetSingleParameter()
        {
            OFF_Id = OFF_Id,
            REP_Id = REP_Id,
        });
    }

    /// <summary>
    /// The caller is asked for a NoResult, and the discard assignment drops it. Nothing from the
    /// response is passed back to whoever calls Save.
    /// </summary>
    public void Save(Cyritia.Main.Model.Report mod)
    {
        _ = _callerBase.RestCall<NoResult>(
        "/ReportsReport/Save/",
        new ReportSaveParameter()
        {
            mod = mod,
        });
    }
}
