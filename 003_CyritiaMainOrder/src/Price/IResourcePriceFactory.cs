using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Order.Data;
using Cyritia.Main.Order.Price.PriceMode;
using Cyritia.Main.Order.Price.ResourceValueCache;

namespace Cyritia.Main.Order.Price
{
	/// <summary>
	/// Creates ResourcePrice objects through one parameterless Create call, which takes no pricing
	/// inputs.
	/// </summary>
	public interface IResourcePriceFactory
	{
		Order.Price.ResourcePrice Create();
	}
}
