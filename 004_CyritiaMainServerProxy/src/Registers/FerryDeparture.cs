/*
 * Exposes the ferry departure register through a shared caller. Each method wraps its arguments in
 * a fresh parameter object, sends it with a literal "/RegistersFerryDeparture/<Method>/" route and
 * returns the caller's typed result. The injected caller is the only field, so nothing is cached
 * or carried between calls.
 */
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Api.Model.Parameters.Registers;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Registers;

namespace Cyritia.Main.ServerProxy.Registers;

public class FerryDeparture : IEditorDataAccess, IFerryDeparture
{
    /// <summary>
    /// Readonly and not checked in the constructor, so a null caller surfaces as a
    /// NullReferenceException on the first method call.
    /// </summary>
    private readonly ICallerBase _callerBase;

    public FerryDeparture(ICallerBase callerBase)
    {
        _callerBase = callerBase;
    }

    public Model.FerryDeparture GetNew(int OFF_Id)
    {
        // The result is returned without any null check or default, so the caller of GetNew sees
        // exactly what RestCall yields.
        return _callerBase.RestCall<Model.FerryDeparture>("/RegistersFerryDeparture/GetNew/",
            new FerryDepartureGetNewParameter()
            {
                OFF_Id = OFF_Id
            });
    }

    public bool SetActive(int OFF_Id, int FDE_Id, bool FDE_Active)
    {
        return _callerBase.RestCall<bool>("/RegistersFerryDeparture/SetActive/",
            new FerryDepartureSetActiveParameter()
            {
                OFF_Id = OFF_Id,
                FDE_Id = FDE_Id,
                FDE_Active = FDE_Active
            });
    }

    public bool CheckDelete(int OFF_Id, int FDE_Id)
    {
        return _callerBase.RestCall<bool>("/RegistersFerryDeparture/CheckDelete/",
            new FerryDepartureCheckDeleteParameter()
            {
                OFF_Id = OFF_Id,
                FDE_Id = FDE_Id
            });
    }

    public bool Delete(int OFF_Id, int FDE_Id)
    {
        return _callerBase.RestCall<bool>("/RegistersFerryDeparture/Delete/",
            new FerryDepartureDeleteParameter()
            {
                OFF_Id = OFF_Id,
                FDE_Id = FDE_Id
            });
    }

    public List<Model.FerryDeparture> Search(int OFF_Id, bool activeOnly)
    {
        return _callerBase.RestCall<List<Model.FerryDeparture>>("/RegistersFerryDeparture/Search/",
            new FerryDepartureSearchParameter()
            {
                OFF_Id = OFF_Id,
                activeOnly = activeOnly
            });
    }

    public Model.FerryDeparture GetSingle(int OFF_Id, int FDE_Id)
    {
        return _callerBase.RestCall<Model.FerryDeparture>("/RegistersFerryDeparture/GetSingle/",
            new FerryDepartureGetSingleParameter()
            {
                OFF_Id = OFF_Id,
                FDE_Id = FDE_Id
            });
    }

    public void Save(Model.FerryDeparture mod)
    {
        // The result of RestCall is discarded and Save returns nothing, so callers learn of a
        // failure only through however RestCall reports it.
        _callerBase.RestCall<NoResult>("/RegistersFerryDeparture/Save/",
            new FerryDepartureSaveParameter()
            {
                mod = mod
            });
    }

    public bool ChangeOrderAlpha(int OFF_Id, bool falling)
    {
        return _callerBase.RestCall<bool>("/RegistersFerryDeparture/ChangeOrderAlpha/",
            new FerryDepartureChangeOrderAlphaParameter()
            {
                OFF_Id = OFF_Id,
                falling = falling
            });
    }

    public bool ChangeOrder(int OFF_Id, int itemId, bool up)
    {
        // The argument names differ from the employee proxy (itemId and up instead of an entity id
        // and Up), and the parameter object's properties follow them. The object initializer
        // without parentheses is the same as one with an empty argument list.
        return _callerBase.RestCall<bool>("/RegistersFerryDeparture/ChangeOrder/",
            new FerryDepartureChangeOrderParameter
            {
                OFF_Id = OFF_Id,
                itemId = itemId,
                up = up
            });
    }
}
