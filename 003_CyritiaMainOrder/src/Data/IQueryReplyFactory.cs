/*
 * Yields a QueryReply, either parameterless or bound to a parent Delivery with an optional model.
 */
using Cyritia.Main.Model.Order;

namespace Cyritia.Main.Order.Data;

public interface IQueryReplyFactory
{
	QueryReply Create();

	QueryReply Create(Delivery parent, Model.Order.QueryReply? model = null);
}
