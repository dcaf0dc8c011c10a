using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Interfaces.Settings;

/// <summary>
/// Declares reading the DataMaskAction list for an OFF_Id, saving one or many models, and applying
/// the active actions.
/// </summary>
public interface IDataMaskActions
{
    List<DataMaskAction> GetAll(int OFF_Id);
    /// <summary>
    /// Both save calls return bool, and neither takes OFF_Id separately from the models.
    /// </summary>
    bool SaveModels(List<DataMaskAction> models);
    bool SaveModel(DataMaskAction mod);
    bool ApplyActiveActions(int OFF_Id);

}
