using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Dispatching;

/// <summary>
/// Parameter for FreeTextMessageGroupGetSingle.
/// </summary>
public class FreeTextMessageGroupGetSingleParameter
{
    /// <summary>
    /// Office id.
    /// </summary>
    public int OFF_Id { get; set; }

    /// <summary>
    /// Free text message group id.
    /// </summary>
    public int FMG_Id { get; set; }
}

/// <summary>
/// Parameter for FreeTextMessageGroupSave.
/// </summary>
public class FreeTextMessageGroupSaveParameter
{
    /// <summary>
    /// Free text message group model.
    /// </summary>
    public FreeTextMessageGroup mod { get; set; }
}

/// <summary>
/// Parameter for FreeTextMessageGroupDelete.
/// </summary>
public class FreeTextMessageGroupDeleteParameter
{
    /// <summary>
    /// Office id.
    /// </summary>
    public int OFF_Id { get; set; }

    /// <summary>
    /// Free text message group id.
    /// </summary>
    public int FMG_Id { get; set; }
}
