using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Interfaces.Settings;

/// <summary>
/// Declares create, search, fetch and save for FormSetting records, plus ResetControls keyed by
/// OFF_Id and FOR_Id.
/// </summary>
public interface IFormSetting
{
    FormSetting GetNew(int OFF_Id);



    List<FormSetting> Search(int OFF_Id);
    FormSetting GetSingle(int OFF_Id, int FOS_Id);

    /// <summary>
    /// Save returns a FormSetting, unlike the void Save members in the other settings interfaces.
    /// </summary>
    FormSetting Save(FormSetting mod);

    bool ResetControls(int OFF_Id, int FOR_Id);

}
