/*
 * Routes each fuel register operation to a shared caller. It copies the arguments into a new
 * parameter object, sends it with a literal route of the form "/RegistersFuel/<Method>/" and
 * returns the typed result unchanged. The class keeps no state besides the injected caller.
 */
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Api.Model.Parameters.Registers;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Registers;

namespace Cyritia.Main.ServerProxy.Registers;

public class Fuel : IEditorDataAccess, IFuel
{
    /// <summary>
    /// Assigned once by the constructor and reused by every method. There is no null check, so a
    /// null caller fails only when a method runs.
    /// </summary>
    private readonly ICallerBase _callerBase;

    public Fuel(ICallerBase callerBase)
    {
        _callerBase = callerBase;
    }

    public Model.Fuel GetNew(int OFF_Id)
    {
        return _callerBase.RestCall<Model.Fuel>("/RegistersFuel/GetNew/",
            new FuelGetNewParameter()
            {
                OFF_Id = OFF_Id
            });
    }

    public bool SetActive(int OFF_Id, int FUE_Id, bool FUE_Active)
    {
        return _callerBase.RestCall<bool>("/RegistersFuel/SetActive/",
            new FuelSetActiveParameter()
            {
                OFF_Id = OFF_Id,
                FUE_Id = FUE_Id,
                FUE_Active = FUE_Active
            });
    }

    public bool CheckDelete(int OFF_Id, int FUE_Id)
    {
        return _callerBase.RestCall<bool>("/RegistersFuel/CheckDelete/",
            new FuelCheckDeleteParameter()
            {
                OFF_Id = OFF_Id,
                FUE_Id = FUE_Id
            });
    }

    public bool Delete(int OFF_Id, int FUE_Id)
    {
        return _callerBase.RestCall<bool>("/RegistersFuel/Delete/",
            new FuelDeleteParameter()
            {
                OFF_Id = OFF_Id,
                FUE_Id = FUE_Id
            });
    }

    public List<Model.Fuel> Search(int OFF_Id, bool activeOnly)
    {
        // activeOnly is forwarded as is; any filtering happens wherever RestCall sends it, not in
        // this class.
        return _callerBase.RestCall<List<Model.Fuel>>("/RegistersFuel/Search/",
            new FuelSearchParameter()
            {
                OFF_Id = OFF_Id,
                activeOnly = activeOnly
            });
    }

    public Model.Fuel GetSingle(int OFF_Id, int FUE_Id)
    {
        return _callerBase.RestCall<Model.Fuel>("/RegistersFuel/GetSingle/",
            new FuelGetSingleParameter()
            {
                OFF_Id = OFF_Id,
                FUE_Id = FUE_Id
            });
    }

    public void Save(Model.Fuel mod)
    {
        // Discards the RestCall result; NoResult only satisfies the generic type parameter.
        _callerBase.RestCall<NoResult>("/RegistersFuel/Save/",
            new FuelSaveParameter()
            {
                mod = mod
            });
    }

    public bool ChangeOrderAlpha(int OFF_Id, bool falling)
    {
        // falling is passed through unchanged, and this class does no sorting itself.
        return _callerBase.RestCall<bool>("/RegistersFuel/ChangeOrderAlpha/",
            new FuelChangeOrderAlphaParameter()
            {
                OFF_Id = OFF_Id,
                falling = falling
            });
    }

    public bool ChangeOrder(int OFF_Id, int itemId, bool up)
    {
        // The route is a string literal, so renaming this method or its parameters does not change
        // what is called. The property names itemId and up must match those on the parameter type.
        return _callerBase.RestCall<bool>("/RegistersFuel/ChangeOrder/",
            new FuelChangeOrderParameter
            {
                OFF_Id = OFF_Id,
                itemId = itemId,
                up = up
            });
    }
}
