using Cyritia.Main.Api.Model.Parameters;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces;

namespace Cyritia.Main.ServerProxy;

/// <summary>
/// Client-side implementation of IDynamicTerminology. Each method sends its arguments as a
/// parameter object to the matching /DynamicTerminology/ route and returns the deserialized result.
/// </summary>
public class DynamicTerminology : IDynamicTerminology
{
    private readonly ICallerBase _callerBase;
    public DynamicTerminology(ICallerBase callerBase)
    {
        _callerBase = callerBase;
    }

    public List<TerminologyUserValue> GetCustomValues(int OFF_Id, int DTT_Id)
    {
        return _callerBase.RestCall<List<TerminologyUserValue>>("/DynamicTerminology/GetCustomValues/", new DynamicTerminologyGetCustomValuesParameter() { OFF_Id = OFF_Id, DTT_Id = DTT_Id });
    }
}
