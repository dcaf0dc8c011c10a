/*
 * Creates DeliveryCorrectionHelper instances, resolving the lazily held correction factory only
 * when Create is first called.
 */
namespace Cyritia.Main.Order.Data;

public class DeliveryCorrectionHelperFactory : IDeliveryCorrectionHelperFactory
{
    private readonly Lazy<IDeliveryCorrectionFactory>  _dataDeliveryCorrectionFactory;
    
    public DeliveryCorrectionHelperFactory(Lazy<IDeliveryCorrectionFactory> dataDeliveryCorrectionFactory)
    {
        _dataDeliveryCorrectionFactory = dataDeliveryCorrectionFactory;
    }

    public DeliveryCorrectionHelper Create()
    {
        // Every call returns a new helper, but all of them share the single factory instance the
        // Lazy produced.
        return new DeliveryCorrectionHelper(_dataDeliveryCorrectionFactory.Value);
    }
}
