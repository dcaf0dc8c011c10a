namespace Cyritia.Main.Model.Orders;

/// <summary>
/// Defines the operation that is being performed on a shipment.
/// </summary>
[Serializable]
public enum Operation
{
    /// <summary>
    /// Values are serialized, so keep member order stable.
    /// </summary>
    Open,
    Close,
    Modify
}
