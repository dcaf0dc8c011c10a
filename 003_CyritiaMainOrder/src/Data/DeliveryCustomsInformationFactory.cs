/*
 * Creates DeliveryCustomsInformation objects, passing in the shared logger and this factory so
 * each instance can later build copies through it.
 */
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.Data;

public class DeliveryCustomsInformationFactory: IDeliveryCustomsInformationFactory
{
    private readonly ICyritiaLogger _cyritiaLogger;
    
    public DeliveryCustomsInformationFactory(ICyritiaLogger cyritiaLogger)
    {
        _cyritiaLogger = cyritiaLogger;
    }
    
    public DeliveryCustomsInformation Create()
    {
        return new DeliveryCustomsInformation(_cyritiaLogger, this);
    }

    /// <summary>
    /// A null model gives an instance attached to the parent but not loaded.
    /// </summary>
    public DeliveryCustomsInformation Create(Delivery parent, Model.Order.DeliveryCustomsInformation? model = null)
    {
        return new DeliveryCustomsInformation(_cyritiaLogger, this, parent, model);
    }
}
