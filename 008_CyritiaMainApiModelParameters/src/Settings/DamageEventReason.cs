/*
 * Damage-event-reason calls get their inputs here: most classes key the item by DAT_Id, the delete
 * class uses DER_Id, and save and update each wrap one model.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Settings;

public class DamageEventReasonSetActiveParameter
{
    public int OFF_Id { get; set; }
    public int DAT_Id { get; set; }
    public bool DAT_Active { get; set; }
}

public class DamageEventReasonCheckDeleteParameter
{
    public int OFF_Id { get; set; }
    public int DAT_Id { get; set; }
}

public class DamageEventReasonChangeOrderParameter
{
    public int OFF_Id { get; set; }
    public int DAT_Id { get; set; }
    public bool Up { get; set; }
}

public class DamageEventReasonChangeOrderAlphaParameter
{
    public int OFF_Id { get; set; }
    public bool falling { get; set; }
}

public class DamageEventReasonSaveParameter
{
    public DamageEventReason mod { get; set; }
}

public class DamageEventReasonDeleteParameter
{
    public int OFF_Id { get; set; }
    /// <summary>
    /// Callers fill DER_Id here, since this class has no DAT_Id member.
    /// </summary>
    public int DER_Id { get; set; }
}

public class DamageEventReasonUpdateParameter
{
    /// <summary>
    /// Same shape as the save class: one model reference, null when unset.
    /// </summary>
    public DamageEventReason mod { get; set; }
}
