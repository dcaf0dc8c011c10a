/*
 * Declares a parameterless factory that produces CustomerPriceHelper instances.
 */
namespace Cyritia.Main.Order.Price
{
    public interface ICustomerPriceHelperFactory
    {
        CustomerPriceHelper Create();
    }
}
