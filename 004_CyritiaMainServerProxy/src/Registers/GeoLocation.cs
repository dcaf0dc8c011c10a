/*
 * Forwards geo location register operations to a shared caller. Each method builds a new parameter
 * object from its arguments and sends it under a literal "/RegistersGeoLocation/<Method>/" route,
 * returning the caller's result unchanged. Besides the create, fetch, save, activate, delete and
 * ordering calls, its search is keyed by a second id and a keyword instead of an active-only flag.
 */
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Api.Model.Parameters.Registers;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Registers;

namespace Cyritia.Main.ServerProxy.Registers;

public class GeoLocation : IEditorDataAccess, IGeoLocation
{
    /// <summary>
    /// The only state of the class, set in the constructor without a null check.
    /// </summary>
    private readonly ICallerBase _callerBase;

    public GeoLocation(ICallerBase callerBase)
    {
        _callerBase = callerBase;
    }

    public Model.GeoLocation GetNew(int OFF_Id)
    {
        // GetNew sends only OFF_Id and returns the model from the caller with no null check or
        // default.
        return _callerBase.RestCall<Model.GeoLocation>("/RegistersGeoLocation/GetNew/",
            new GeoLocationGetNewParameter()
            {
                OFF_Id = OFF_Id
            });
    }

    public bool SetActive(int OFF_Id, int GLO_Id, bool GLO_Active)
    {
        return _callerBase.RestCall<bool>("/RegistersGeoLocation/SetActive/",
            new GeoLocationSetActiveParameter()
            {
                OFF_Id = OFF_Id,
                GLO_Id = GLO_Id,
                GLO_Active = GLO_Active
            });
    }

    public bool CheckDelete(int OFF_Id, int GLO_Id)
    {
        return _callerBase.RestCall<bool>("/RegistersGeoLocation/CheckDelete/",
            new GeoLocationCheckDeleteParameter()
            {
                OFF_Id = OFF_Id,
                GLO_Id = GLO_Id
            });
    }

    public bool Delete(int OFF_Id, int GLO_Id)
    {
        // Delete uses a separate route from CheckDelete. This class does not call CheckDelete
        // first, so any such check is left to the code using it.
        return _callerBase.RestCall<bool>("/RegistersGeoLocation/Delete/",
            new GeoLocationDeleteParameter()
            {
                OFF_Id = OFF_Id,
                GLO_Id = GLO_Id
            });
    }

    public bool ChangeOrder(int OFF_Id, int GLO_Id, bool Up)
    {
        return _callerBase.RestCall<bool>("/RegistersGeoLocation/ChangeOrder/",
            new GeoLocationChangeOrderParameter()
            {
                OFF_Id = OFF_Id,
                GLO_Id = GLO_Id,
                Up = Up
            });
    }

    public bool ChangeOrderAlpha(int OFF_Id, bool falling)
    {
        return _callerBase.RestCall<bool>("/RegistersGeoLocation/ChangeOrderAlpha/",
            new GeoLocationChangeOrderAlphaParameter()
            {
                OFF_Id = OFF_Id,
                falling = falling
            });
    }

    public List<Model.GeoLocation> Search(int OFF_Id, int GLO_APA_Id, string keyWord)
    {
        // keyWord is sent exactly as given, with no trimming and no null or empty check here.
        // GLO_APA_Id likewise goes over without validation.
        return _callerBase.RestCall<List<Model.GeoLocation>>("/RegistersGeoLocation/Search/",
            new GeoLocationSearchParameter()
            {
                OFF_Id = OFF_Id,
                GLO_APA_Id = GLO_APA_Id,
                keyWord = keyWord
            });
    }

    public Model.GeoLocation GetSingle(int OFF_Id, int GLO_Id)
    {
        return _callerBase.RestCall<Model.GeoLocation>("/RegistersGeoLocation/GetSingle/",
            new GeoLocationGetSingleParameter()
            {
                OFF_Id = OFF_Id,
                GLO_Id = GLO_Id
            });
    }

    public void Save(Model.GeoLocation mod)
    {
        // Returns nothing; the RestCall result typed as NoResult is dropped.
        _callerBase.RestCall<NoResult>("/RegistersGeoLocation/Save/",
            new GeoLocationSaveParameter()
            {
                mod = mod
            });
    }
}
