/*
 * Only a parented form exists, taking a Delivery and an optional ExternalDataLog model.
 */
using Cyritia.Main.Model.Order;

namespace Cyritia.Main.Order.Data;

public interface IExternalDataLogFactory
{
	ExternalDataLog Create(Delivery parent, Model.Order.ExternalDataLog? model = null);
}
