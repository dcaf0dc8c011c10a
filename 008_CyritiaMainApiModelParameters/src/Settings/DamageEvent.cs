/*
 * Parameter classes for damage-event settings calls, made only of auto-properties with no checks;
 * all but the save class pair OFF_Id with DAE_Id, a flag or both, so unset members arrive as 0 or
 * false.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Settings;

public class DamageEventGetNewParameter
{
    public int OFF_Id { get; set; }
}

public class DamageEventSetActiveParameter
{
    public int OFF_Id { get; set; }
    public int DAE_Id { get; set; }
    /// <summary>
    /// DAE_Active reads false unless it is assigned.
    /// </summary>
    public bool DAE_Active { get; set; }
}

public class DamageEventCheckDeleteParameter
{
    public int OFF_Id { get; set; }
    public int DAE_Id { get; set; }
}

public class DamageEventDeleteParameter
{
    public int OFF_Id { get; set; }
    public int DAE_Id { get; set; }
}

public class DamageEventChangeOrderParameter
{
    public int OFF_Id { get; set; }
    public int DAE_Id { get; set; }
    /// <summary>
    /// The Up flag defaults to false when not set.
    /// </summary>
    public bool Up { get; set; }
}

public class DamageEventChangeOrderAlphaParameter
{
    public int OFF_Id { get; set; }
    public bool falling { get; set; }
}

public class DamageEventSearchParameter
{
    public int OFF_Id { get; set; }
    public bool activeOnly { get; set; }
}

public class DamageEventGetSingleParameter
{
    public int OFF_Id { get; set; }
    public int DAE_Id { get; set; }
}

public class DamageEventSaveParameter
{
    /// <summary>
    /// Carries the whole model instead of OFF_Id and DAE_Id.
    /// </summary>
    public DamageEvent mod { get; set; }
}
