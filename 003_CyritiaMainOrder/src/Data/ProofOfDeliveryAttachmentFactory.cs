using Cyritia.Main.Utility;
using Cyritia.Main.Server.Interfaces.Orders;

namespace Cyritia.Main.Order.Data;

/// <summary>
/// Provide methods to create attachments
/// </summary>
public class ProofOfDeliveryAttachmentFactory(
    Lazy<IAttachmentFactory> dataAttachmentFactory,
    IOrderDataStructure orderDataStructureDataSource,
    ICyritiaLogger cyritiaLogger) : IProofOfDeliveryAttachmentFactory
{
    /// <summary>
    /// The attachment factory is resolved lazily, on the first Create call.
    /// </summary>
    private readonly Lazy<IAttachmentFactory> _dataAttachmentFactory = dataAttachmentFactory;
    private readonly IOrderDataStructure _orderDataStructureDataSource = orderDataStructureDataSource;
    private readonly ICyritiaLogger _cyritiaLogger = cyritiaLogger;

    /// <summary>
    /// Create a new instance of ProofOfDeliveryAttachment
    /// </summary>
    /// <returns></returns>
    public ProofOfDeliveryAttachment Create()
    {
        // The ProofOfDeliveryAttachment constructor used here always throws; only the overload
        // that takes a parent returns an instance.
        return new ProofOfDeliveryAttachment(_dataAttachmentFactory.Value, _orderDataStructureDataSource, _cyritiaLogger);
    }

    /// <summary>
    /// Create a new instance of ProofOfDeliveryAttachment
    /// </summary>
    /// <param name="parent">Parent of the object</param>
    /// <param name="model">ProofOfDeliveryAttachment model used to create instance</param>
    /// <returns>Instance of ProofOfDeliveryAttachment</returns>
    public ProofOfDeliveryAttachment Create(Delivery parent, Cyritia.Main.Model.Order.ProofOfDeliveryAttachment? model = null)
    {
        return new ProofOfDeliveryAttachment(_dataAttachmentFactory.Value, _orderDataStructureDataSource, _cyritiaLogger, parent, model);
    }
}
