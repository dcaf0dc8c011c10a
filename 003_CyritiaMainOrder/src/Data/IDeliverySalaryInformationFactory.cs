/*
 * Only a parented form exists, taking a Delivery and an optional DeliverySalaryInformation model.
 */
using Cyritia.Main.Model.Order;

namespace Cyritia.Main.Order.Data;

public interface IDeliverySalaryInformationFactory
{
	DeliverySalaryInformation Create(Delivery parent, Model.Order.DeliverySalaryInformation? model = null);
}
