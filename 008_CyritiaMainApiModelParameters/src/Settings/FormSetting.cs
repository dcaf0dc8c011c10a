/*
 * Form-setting calls use these classes: get-new and search carry only OFF_Id, get-single adds
 * FOS_Id, save wraps a model, and reset takes FOR_Id.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Settings;

public class FormSettingGetNewParameter
{
    public int OFF_Id { get; set; }
}

public class FormSettingSearchParameter
{
    public int OFF_Id { get; set; }
}

public class FormSettingGetSingleParameter
{
    public int OFF_Id { get; set; }
    public int FOS_Id { get; set; }
}

public class FormSettingSaveParameter
{
    public FormSetting mod { get; set; }
}

public class FormSettingResetControlsParameter
{
    public int OFF_Id { get; set; }
    /// <summary>
    /// The key here is FOR_Id, not FOS_Id.
    /// </summary>
    public int FOR_Id { get; set; }
}
