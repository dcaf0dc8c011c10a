/*
 * Inputs for damage-type settings calls; besides the get-new, active, delete, reorder, search,
 * single and save classes, this set adds a set-default class keyed by DAT_Id.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Settings;

public class DamageTypeGetNewParameter
{
    public int OFF_Id { get; set; }
}

/// <summary>
/// Carries just OFF_Id and DAT_Id; unlike the set-active class below, it has no bool.
/// </summary>
public class DamageTypeSetDefaultParameter
{
    public int OFF_Id { get; set; }
    public int DAT_Id { get; set; }
}

public class DamageTypeSetActiveParameter
{
    public int OFF_Id { get; set; }
    public int DAT_Id { get; set; }
    public bool DAT_Active { get; set; }
}

public class DamageTypeCheckDeleteParameter
{
    public int OFF_Id { get; set; }
    public int DAT_Id { get; set; }
}

public class DamageTypeDeleteParameter
{
    public int OFF_Id { get; set; }
    public int DAT_Id { get; set; }
}

public class DamageTypeChangeOrderParameter
{
    public int OFF_Id { get; set; }
    public int DAT_Id { get; set; }
    public bool Up { get; set; }
}

public class DamageTypeChangeOrderAlphaParameter
{
    public int OFF_Id { get; set; }
    public bool falling { get; set; }
}

public class DamageTypeSearchParameter
{
    public int OFF_Id { get; set; }
    /// <summary>
    /// activeOnly is false when not set.
    /// </summary>
    public bool activeOnly { get; set; }
}

public class DamageTypeGetSingleParameter
{
    public int OFF_Id { get; set; }
    public int DAT_Id { get; set; }
}

public class DamageTypeSaveParameter
{
    /// <summary>
    /// The model carries its own members, and this class adds no OFF_Id.
    /// </summary>
    public DamageType mod { get; set; }
}
