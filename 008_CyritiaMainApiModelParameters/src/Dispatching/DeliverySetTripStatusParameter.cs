namespace Cyritia.Main.Api.Model.Parameters.Dispatching;

/// <summary>
/// Parameter for DeliverySetTripStatus.
/// </summary>
public class DeliverySetTripStatusParameter
{
    /// <summary>
    /// Office id.
    /// </summary>
    public int OFF_Id { get; set; }

    /// <summary>
    /// Delivery id.
    /// </summary>
    public int DEL_Id { get; set; }

    /// <summary>
    /// Trip status id.
    /// </summary>
    public int DEL_TST_Id { get; set; }
}
