/*
 * Creates a ConsignmentAddress either empty or for a Delivery, with an optional child Address and
 * an optional model.
 */
using Cyritia.Main.Model.Order;

namespace Cyritia.Main.Order.Data
{
    public interface IConsignmentAddressFactory
    {
        ConsignmentAddress Create();
        ConsignmentAddress Create(Delivery parent, Address? childAddress = null!, Model.Order.ConsignmentAddress model = null!);
    }
}
