/*
 * Mobile-device-type calls take these classes, each pairing OFF_Id with the MOT_Id key, a flag or
 * both, plus a save class wrapping a MobileDeviceType model.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Settings;

public class MobileDeviceTypeGetNewParameter
{
    public int OFF_Id { get; set; }
}

public class MobileDeviceTypeSetActiveParameter
{
    public int OFF_Id { get; set; }
    public int MOT_Id { get; set; }
    /// <summary>
    /// The flag is named MOT_Enabled rather than an _Active name, and is false unless set.
    /// </summary>
    public bool MOT_Enabled { get; set; }
}

public class MobileDeviceTypeCheckDeleteParameter
{
    public int OFF_Id { get; set; }
    public int MOT_Id { get; set; }
}

public class MobileDeviceTypeDeleteParameter
{
    public int OFF_Id { get; set; }
    public int MOT_Id { get; set; }
}

public class MobileDeviceTypeChangeOrderParameter
{
    public int OFF_Id { get; set; }
    public int MOT_Id { get; set; }
    /// <summary>
    /// Up reads false unless assigned.
    /// </summary>
    public bool Up { get; set; }
}

public class MobileDeviceTypeChangeOrderAlphaParameter
{
    public int OFF_Id { get; set; }
    public bool falling { get; set; }
}

public class MobileDeviceTypeSearchParameter
{
    public int OFF_Id { get; set; }
    /// <summary>
    /// activeOnly defaults to false.
    /// </summary>
    public bool activeOnly { get; set; }
}

public class MobileDeviceTypeGetSingleParameter
{
    public int OFF_Id { get; set; }
    public int MOT_Id { get; set; }
}

public class MobileDeviceTypeSaveParameter
{
    /// <summary>
    /// mod is null until assigned.
    /// </summary>
    public MobileDeviceType mod { get; set; }
}
