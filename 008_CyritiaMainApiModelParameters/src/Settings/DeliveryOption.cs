/*
 * Delivery-option settings calls take these classes, each pairing OFF_Id with the DEO_Id key, a
 * flag or both, plus a save class holding a DeliveryOption model; members are unchecked
 * auto-properties.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Settings;

public class DeliveryOptionGetNewParameter
{
    public int OFF_Id { get; set; }
}

/// <summary>
/// Like the set-active class, but without a bool.
/// </summary>
public class DeliveryOptionSetDefaultParameter
{
    public int OFF_Id { get; set; }
    public int DEO_Id { get; set; }
}

public class DeliveryOptionSetActiveParameter
{
    public int OFF_Id { get; set; }
    public int DEO_Id { get; set; }
    public bool DEO_Active { get; set; }
}

public class DeliveryOptionCheckDeleteParameter
{
    public int OFF_Id { get; set; }
    public int DEO_Id { get; set; }
}

public class DeliveryOptionDeleteParameter
{
    public int OFF_Id { get; set; }
    public int DEO_Id { get; set; }
}

public class DeliveryOptionChangeOrderParameter
{
    public int OFF_Id { get; set; }
    public int DEO_Id { get; set; }
    /// <summary>
    /// Up is false unless set.
    /// </summary>
    public bool Up { get; set; }
}

public class DeliveryOptionChangeOrderAlphaParameter
{
    public int OFF_Id { get; set; }
    public bool falling { get; set; }
}

public class DeliveryOptionSearchParameter
{
    public int OFF_Id { get; set; }
    /// <summary>
    /// A class built without setting activeOnly holds false.
    /// </summary>
    public bool activeOnly { get; set; }
}

public class DeliveryOptionGetSingleParameter
{
    public int OFF_Id { get; set; }
    public int DEO_Id { get; set; }
}

public class DeliveryOptionSaveParameter
{
    /// <summary>
    /// Has no OFF_Id member, so the model is the only input.
    /// </summary>
    public DeliveryOption mod { get; set; }
}
