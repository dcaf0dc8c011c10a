/*
 * Declares a parameterless factory that produces PriceUtil instances.
 */
namespace Cyritia.Main.Order.Price
{
    public interface IPriceUtilFactory
    {
        PriceUtil Create();
    }
}
