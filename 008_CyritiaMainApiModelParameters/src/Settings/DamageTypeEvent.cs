/*
 * Damage-type-event calls take these classes: most key by DAT_Id, the delete class by DTE_Id, and
 * save and update each wrap a DamageTypeEvent model.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Settings;

public class DamageTypeEventSetActiveParameter
{
    public int OFF_Id { get; set; }
    public int DAT_Id { get; set; }
    public bool DAT_Active { get; set; }
}

public class DamageTypeEventCheckDeleteParameter
{
    public int OFF_Id { get; set; }
    public int DAT_Id { get; set; }
}

public class DamageTypeEventChangeOrderParameter
{
    public int OFF_Id { get; set; }
    public int DAT_Id { get; set; }
    /// <summary>
    /// Up defaults to false.
    /// </summary>
    public bool Up { get; set; }
}

public class DamageTypeEventChangeOrderAlphaParameter
{
    public int OFF_Id { get; set; }
    public bool falling { get; set; }
}

public class DamageTypeEventSaveParameter
{
    public DamageTypeEvent mod { get; set; }
}

public class DamageTypeEventDeleteParameter
{
    public int OFF_Id { get; set; }
    /// <summary>
    /// Only this class in the file uses DTE_Id as its key.
    /// </summary>
    public int DTE_Id { get; set; }
}

public class DamageTypeEventUpdateParameter
{
    /// <summary>
    /// Same shape as the save class above.
    /// </summary>
    public DamageTypeEvent mod { get; set; }
}
