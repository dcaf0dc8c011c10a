/*
 * Internet-order settings calls take these classes, each pairing OFF_Id with the IOS_Id key, a
 * flag or both, plus a set-default class and a save class wrapping an InternetOrderSetting model.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Settings;

public class InternetOrderSettingGetNewParameter
{
    public int OFF_Id { get; set; }
}

/// <summary>
/// Just the two ids, with no bool, unlike the set-active class.
/// </summary>
public class InternetOrderSettingSetDefaultParameter
{
    public int OFF_Id { get; set; }
    public int IOS_Id { get; set; }
}

public class InternetOrderSettingSetActiveParameter
{
    public int OFF_Id { get; set; }
    public int IOS_Id { get; set; }
    /// <summary>
    /// IOS_Active holds false unless assigned.
    /// </summary>
    public bool IOS_Active { get; set; }
}

public class InternetOrderSettingCheckDeleteParameter
{
    public int OFF_Id { get; set; }
    public int IOS_Id { get; set; }
}

public class InternetOrderSettingDeleteParameter
{
    public int OFF_Id { get; set; }
    public int IOS_Id { get; set; }
}

public class InternetOrderSettingChangeOrderParameter
{
    public int OFF_Id { get; set; }
    public int IOS_Id { get; set; }
    /// <summary>
    /// Up reads false unless assigned.
    /// </summary>
    public bool Up { get; set; }
}

public class InternetOrderSettingChangeOrderAlphaParameter
{
    public int OFF_Id { get; set; }
    public bool falling { get; set; }
}

public class InternetOrderSettingSearchParameter
{
    public int OFF_Id { get; set; }
    /// <summary>
    /// activeOnly defaults to false.
    /// </summary>
    public bool activeOnly { get; set; }
}

public class InternetOrderSettingGetSingleParameter
{
    public int OFF_Id { get; set; }
    public int IOS_Id { get; set; }
}

public class InternetOrderSettingSaveParameter
{
    /// <summary>
    /// Carries no OFF_Id of its own.
    /// </summary>
    public InternetOrderSetting mod { get; set; }
}
