/*
 * Forwards holiday register operations to a shared caller. It places each method's arguments in a
 * new parameter object and sends it under a literal "/RegistersHoliday/<Method>/" route, returning
 * the typed result unchanged. The injected caller is the only state. Unlike most operations here,
 * SetDefault returns a list of holidays rather than a flag.
 */
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Api.Model.Parameters.Registers;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Registers;

namespace Cyritia.Main.ServerProxy.Registers;

public class Holiday : IEditorDataAccess, IHoliday
{
    /// <summary>
    /// Readonly and assigned once. The constructor does not reject a null value, which only fails
    /// on first use.
    /// </summary>
    private readonly ICallerBase _callerBase;

    public Holiday(ICallerBase callerBase)
    {
        _callerBase = callerBase;
    }

    public Model.Holiday GetNew(int OFF_Id)
    {
        return _callerBase.RestCall<Model.Holiday>("/RegistersHoliday/GetNew/",
            new HolidayGetNewParameter()
            {
                OFF_Id = OFF_Id
            });
    }

    public List<Model.Holiday> SetDefault(int OFF_Id, int HOL_Id)
    {
        // Passes back the List<Model.Holiday> from the caller as is; this class neither builds nor
        // checks it.
        return _callerBase.RestCall<List<Model.Holiday>>("/RegistersHoliday/SetDefault/",
            new HolidaySetDefaultParameter()
            {
                OFF_Id = OFF_Id,
                HOL_Id = HOL_Id
            });
    }

    public bool SetActive(int OFF_Id, int HOL_Id, bool HOL_Active)
    {
        return _callerBase.RestCall<bool>("/RegistersHoliday/SetActive/",
            new HolidaySetActiveParameter()
            {
                OFF_Id = OFF_Id,
                HOL_Id = HOL_Id,
                HOL_Active = HOL_Active
            });
    }

    public bool CheckDelete(int OFF_Id, int HOL_Id)
    {
        return _callerBase.RestCall<bool>("/RegistersHoliday/CheckDelete/",
            new HolidayCheckDeleteParameter()
            {
                OFF_Id = OFF_Id,
                HOL_Id = HOL_Id
            });
    }

    public bool Delete(int OFF_Id, int HOL_Id)
    {
        // Delete does not call CheckDelete first; pairing the two is left to the code using this
        // class.
        return _callerBase.RestCall<bool>("/RegistersHoliday/Delete/",
            new HolidayDeleteParameter()
            {
                OFF_Id = OFF_Id,
                HOL_Id = HOL_Id
            });
    }

    public bool ChangeOrder(int OFF_Id, int HOL_Id, bool Up)
    {
        // Up is forwarded as a plain bool; the direction it means is decided wherever RestCall
        // sends it, not here.
        return _callerBase.RestCall<bool>("/RegistersHoliday/ChangeOrder/",
            new HolidayChangeOrderParameter()
            {
                OFF_Id = OFF_Id,
                HOL_Id = HOL_Id,
                Up = Up
            });
    }

    public bool ChangeOrderAlpha(int OFF_Id, bool falling)
    {
        return _callerBase.RestCall<bool>("/RegistersHoliday/ChangeOrderAlpha/",
            new HolidayChangeOrderAlphaParameter()
            {
                OFF_Id = OFF_Id,
                falling = falling
            });
    }

    public List<Model.Holiday> Search(int OFF_Id, string searchMode, DateTime? dateFrom, string? name, bool activeOnly)
    {
        // searchMode is a string that is not validated, and dateFrom and name are nullable. All
        // three go across unchanged, so a null dateFrom or name is sent as null rather than
        // replaced.
        return _callerBase.RestCall<List<Model.Holiday>>("/RegistersHoliday/Search/",
            new HolidaySearchParameter()
            {
                OFF_Id = OFF_Id,
                searchMode = searchMode,
                dateFrom = dateFrom,
                name = name,
                activeOnly = activeOnly
            });
    }

    public Model.Holiday GetSingle(int OFF_Id, int HOL_Id)
    {
        return _callerBase.RestCall<Model.Holiday>("/RegistersHoliday/GetSingle/",
            new HolidayGetSingleParameter()
            {
                OFF_Id = OFF_Id,
                HOL_Id = HOL_Id
            });
    }

    public void Save(Model.Holiday mod)
    {
        // The NoResult return value is discarded, so Save gives no result to its caller.
        _callerBase.RestCall<NoResult>("/RegistersHoliday/Save/",
            new HolidaySaveParameter()
            {
                mod = mod
            });
    }
}
