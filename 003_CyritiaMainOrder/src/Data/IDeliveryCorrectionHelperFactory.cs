/*
 * Contract for a parameterless factory method that returns a DeliveryCorrectionHelper.
 */
namespace Cyritia.Main.Order.Data
{
    public interface IDeliveryCorrectionHelperFactory
    {
        DeliveryCorrectionHelper Create();
    }
}
