/*
 * Creates PriceObject instances with no argument or from a Price model. The model type is written
 * fully qualified because Price alone would name the enclosing namespace.
 */
using Cyritia.Main.Model.Order;

namespace Cyritia.Main.Order.Price
{
    public interface IPriceObjectFactory
    {
        PriceObject Create();
        PriceObject Create(Cyritia.Main.Model.Order.Price model);
    }
}
