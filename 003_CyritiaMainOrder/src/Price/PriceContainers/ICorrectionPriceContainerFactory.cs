using Cyritia.Main.Model.Order;

namespace Cyritia.Main.Order.Price.PriceContainers
{
	/// <summary>
	/// Creates CorrectionPriceContainer instances through a parameterless factory method.
	/// </summary>
	public interface ICorrectionPriceContainerFactory
	{
		CorrectionPriceContainer Create();
	}
}
