/*
 * Sends each image register operation to a shared caller. It builds a new parameter object from
 * the arguments, pairs it with a literal "/RegistersImage/<Method>/" route and returns the result
 * unchanged. Apart from the injected caller no state is kept, so one instance can serve any
 * sequence of calls.
 */
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Api.Model.Parameters.Registers;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Registers;

namespace Cyritia.Main.ServerProxy.Registers;

public class Image : IEditorDataAccess, IImage
{
    /// <summary>
    /// Readonly and set only by the constructor, which does not check for null.
    /// </summary>
    private readonly ICallerBase _callerBase;

    public Image(ICallerBase callerBase)
    {
        _callerBase = callerBase;
    }

    public Model.Image GetNew(int OFF_Id)
    {
        // No null check or default is applied to the returned model.
        return _callerBase.RestCall<Model.Image>("/RegistersImage/GetNew/",
            new ImageGetNewParameter()
            {
                OFF_Id = OFF_Id
            });
    }

    public bool SetActive(int OFF_Id, int IMG_Id, bool IMG_Active)
    {
        return _callerBase.RestCall<bool>("/RegistersImage/SetActive/",
            new ImageSetActiveParameter()
            {
                OFF_Id = OFF_Id,
                IMG_Id = IMG_Id,
                IMG_Active = IMG_Active
            });
    }

    public bool CheckDelete(int OFF_Id, int IMG_Id)
    {
        return _callerBase.RestCall<bool>("/RegistersImage/CheckDelete/",
            new ImageCheckDeleteParameter()
            {
                OFF_Id = OFF_Id,
                IMG_Id = IMG_Id
            });
    }

    public bool Delete(int OFF_Id, int IMG_Id)
    {
        // Delete and CheckDelete are independent routes, and nothing here runs the check before
        // deleting.
        return _callerBase.RestCall<bool>("/RegistersImage/Delete/",
            new ImageDeleteParameter()
            {
                OFF_Id = OFF_Id,
                IMG_Id = IMG_Id
            });
    }

    public List<Model.Image> Search(int OFF_Id, bool activeOnly)
    {
        return _callerBase.RestCall<List<Model.Image>>("/RegistersImage/Search/",
            new ImageSearchParameter()
            {
                OFF_Id = OFF_Id,
                activeOnly = activeOnly
            });
    }

    public Model.Image GetSingle(int OFF_Id, int IMG_Id)
    {
        return _callerBase.RestCall<Model.Image>("/RegistersImage/GetSingle/",
            new ImageGetSingleParameter()
            {
                OFF_Id = OFF_Id,
                IMG_Id = IMG_Id
            });
    }

    public void Save(Model.Image mod)
    {
        // Discards the RestCall result; NoResult only fills the type argument.
        _callerBase.RestCall<NoResult>("/RegistersImage/Save/",
            new ImageSaveParameter()
            {
                mod = mod
            });
    }

    public bool ChangeOrderAlpha(int OFF_Id, bool falling)
    {
        return _callerBase.RestCall<bool>("/RegistersImage/ChangeOrderAlpha/",
            new ImageChangeOrderAlphaParameter()
            {
                OFF_Id = OFF_Id,
                falling = falling
            });
    }

    public bool ChangeOrder(int OFF_Id, int itemId, bool up)
    {
        // Uses itemId and up, like the ferry departure and fuel proxies, forwards them unchanged
        // and returns the bool RestCall yields.
        return _callerBase.RestCall<bool>("/RegistersImage/ChangeOrder/",
            new ImageChangeOrderParameter
            {
                OFF_Id = OFF_Id,
                itemId = itemId,
                up = up
            });
    }
}
