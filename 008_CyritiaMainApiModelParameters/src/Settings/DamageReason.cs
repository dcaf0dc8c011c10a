/*
 * Damage-reason settings calls use these classes, which match the damage-event set one for one:
 * OFF_Id with the DAR_Id key, a flag or both, plus a save class that carries a model.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Settings;

public class DamageReasonGetNewParameter
{
    public int OFF_Id { get; set; }
}

public class DamageReasonSetActiveParameter
{
    public int OFF_Id { get; set; }
    public int DAR_Id { get; set; }
    public bool DAR_Active { get; set; }
}

/// <summary>
/// Holds the same two members as the delete class below.
/// </summary>
public class DamageReasonCheckDeleteParameter
{
    public int OFF_Id { get; set; }
    public int DAR_Id { get; set; }
}

public class DamageReasonDeleteParameter
{
    public int OFF_Id { get; set; }
    public int DAR_Id { get; set; }
}

public class DamageReasonChangeOrderParameter
{
    public int OFF_Id { get; set; }
    public int DAR_Id { get; set; }
    public bool Up { get; set; }
}

public class DamageReasonChangeOrderAlphaParameter
{
    public int OFF_Id { get; set; }
    /// <summary>
    /// The falling flag is the only input besides OFF_Id, and no item key is carried.
    /// </summary>
    public bool falling { get; set; }
}

public class DamageReasonSearchParameter
{
    public int OFF_Id { get; set; }
    public bool activeOnly { get; set; }
}

public class DamageReasonGetSingleParameter
{
    public int OFF_Id { get; set; }
    public int DAR_Id { get; set; }
}

public class DamageReasonSaveParameter
{
    /// <summary>
    /// mod is null until assigned.
    /// </summary>
    public DamageReason mod { get; set; }
}
