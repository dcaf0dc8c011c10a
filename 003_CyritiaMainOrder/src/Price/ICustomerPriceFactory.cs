/*
 * Creates CustomerPrice instances, either with no argument or for a given USR_Id.
 */
using Cyritia.Main.Model.Order;

namespace Cyritia.Main.Order.Price
{
    public interface ICustomerPriceFactory
    {
        CustomerPrice Create();
        CustomerPrice Create (int USR_Id);
    }
}
