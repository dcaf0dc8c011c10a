/*
 * Forwards hub register operations to a shared caller. Each method puts its arguments into a new
 * parameter object and sends it under a literal "/RegistersHub/<Method>/" route, returning the
 * typed result. System.Data is used only for the export method, which asks the caller for a
 * DataSet rather than a list of hubs. The injected caller is the only state.
 */
using System.Data;
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Api.Model.Parameters.Registers;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Registers;

namespace Cyritia.Main.ServerProxy.Registers;

public class Hub : IEditorDataAccess, IHub
{
    /// <summary>
    /// Set once in the constructor and shared by all methods; it is not null-checked.
    /// </summary>
    private readonly ICallerBase _callerBase;

    public Hub(ICallerBase callerBase)
    {
        _callerBase = callerBase;
    }

    public Model.Hub GetNew(int OFF_Id)
    {
        return _callerBase.RestCall<Model.Hub>("/RegistersHub/GetNew/",
            new HubGetNewParameter()
            {
                OFF_Id = OFF_Id
            });
    }

    public List<Model.Hub> SetDefault(int OFF_Id, int HUB_Id)
    {
        // Returns the list the caller yields for this route, unchanged.
        return _callerBase.RestCall<List<Model.Hub>>("/RegistersHub/SetDefault/",
            new HubSetDefaultParameter()
            {
                OFF_Id = OFF_Id,
                HUB_Id = HUB_Id
            });
    }

    public bool SetActive(int OFF_Id, int HUB_Id, bool HUB_Active)
    {
        return _callerBase.RestCall<bool>("/RegistersHub/SetActive/",
            new HubSetActiveParameter()
            {
                OFF_Id = OFF_Id,
                HUB_Id = HUB_Id,
                HUB_Active = HUB_Active
            });
    }

    public bool CheckDelete(int OFF_Id, int HUB_Id)
    {
        return _callerBase.RestCall<bool>("/RegistersHub/CheckDelete/",
            new HubCheckDeleteParameter()
            {
                OFF_Id = OFF_Id,
                HUB_Id = HUB_Id
            });
    }

    public bool Delete(int OFF_Id, int HUB_Id)
    {
        return _callerBase.RestCall<bool>("/RegistersHub/Delete/",
            new HubDeleteParameter()
            {
                OFF_Id = OFF_Id,
                HUB_Id = HUB_Id
            });
    }

    public bool ChangeOrder(int OFF_Id, int HUB_Id, bool Up)
    {
        // Only the id and the Up flag are sent. No new position comes back, just the bool from the
        // caller.
        return _callerBase.RestCall<bool>("/RegistersHub/ChangeOrder/",
            new HubChangeOrderParameter()
            {
                OFF_Id = OFF_Id,
                HUB_Id = HUB_Id,
                Up = Up
            });
    }

    public bool ChangeOrderAlpha(int OFF_Id, bool falling)
    {
        return _callerBase.RestCall<bool>("/RegistersHub/ChangeOrderAlpha/",
            new HubChangeOrderAlphaParameter()
            {
                OFF_Id = OFF_Id,
                falling = falling
            });
    }

    public List<Model.Hub> Search(int OFF_Id, bool activeOnly)
    {
        // activeOnly is passed through, and no filtering happens in this class.
        return _callerBase.RestCall<List<Model.Hub>>("/RegistersHub/Search/",
            new HubSearchParameter()
            {
                OFF_Id = OFF_Id,
                activeOnly = activeOnly
            });
    }

    public Model.Hub GetSingle(int OFF_Id, int HUB_Id)
    {
        return _callerBase.RestCall<Model.Hub>("/RegistersHub/GetSingle/",
            new HubGetSingleParameter()
            {
                OFF_Id = OFF_Id,
                HUB_Id = HUB_Id
            });
    }

    public void Save(Model.Hub mod)
    {
        // The NoResult value is dropped, and Save returns nothing.
        _callerBase.RestCall<NoResult>("/RegistersHub/Save/",
            new HubSaveParameter()
            {
                mod = mod
            });
    }

    public DataSet GetAllForExcelExport(int OFF_Id)
    {
        // The DataSet comes back as RestCall yields it, with no conversion to Model.Hub objects.
        // The null-forgiving operator affects only compiler nullability analysis, not runtime
        // behaviour.
        return _callerBase.RestCall<DataSet>("/RegistersHub/GetAllForExcelExport/",
            new HubGetAllForExcelExportParameter()
            {
                OFF_Id = OFF_Id
            })!;
    }
}
