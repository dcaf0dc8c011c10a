/*
 * Creates crediting corrections, either empty or under a parent Shipment. That parent is the order
 * data Shipment through the alias, and its stored model defaults to null.
 */
using Cyritia.Main.Model.Order;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Order.Data;
using Shipment = Cyritia.Main.Order.Data.Shipment;

namespace Cyritia.Main.Order.ResourceCrediting.CreditingCorrectionHelper
{
	public interface ICreditingCorrectionFactory
	{
		CreditingCorrection Create();
		CreditingCorrection Create(Shipment parent, Model.Order.CreditingCorrection model = null);
	}
}
