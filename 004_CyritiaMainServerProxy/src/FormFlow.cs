using Cyritia.Main.Api.Model.Parameters;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces;
using System.Data;

namespace Cyritia.Main.ServerProxy;

/// <summary>
/// Client-side implementation of IFormFlow. Each method sends its arguments as a
/// parameter object to the matching /FormFlow/ route and returns the deserialized result.
/// </summary>
public class FormFlow : IFormFlow
{
    private readonly ICallerBase _callerBase;
    public FormFlow(ICallerBase callerBase)
    {
        _callerBase = callerBase;
    }

    public DataSet GetFormsControls(int OFF_Id, FOR_Form FOR_Id)
    {
        return _callerBase.RestCall<DataSet>("/FormFlow/GetFormsControls/", new FormFlowGetFormsControlsParameter() { OFF_Id = OFF_Id, FOR_Id = FOR_Id });
    }

    public DataSet GetControls(int OFF_Id, int FOS_Id)
    {
        return _callerBase.RestCall<DataSet>("/FormFlow/GetControls/", new FormFlowGetControlsParameter() { OFF_Id = OFF_Id, FOS_Id = FOS_Id });
    }
}
