/*
 * Read-only view of four values of a SimpleOfficeData. Each property reads the wrapped model on
 * every access, so it reflects later changes to the model.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Common;

public class OfficeData
{
    private readonly SimpleOfficeData _model;

    public OfficeData(SimpleOfficeData model)
    {
        _model = model;
    }

    public int OFF_Id => ((ModelBase)_model).OFF_Id;

    public string OFF_Name => _model.OFF_Name;

    public bool OFF_Default => _model.OFF_Default;

    public bool OFF_Active => _model.OFF_Active;
}
