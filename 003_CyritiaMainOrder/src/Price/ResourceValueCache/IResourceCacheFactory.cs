/*
 * Creates ResourceCache instances through a parameterless factory method.
 */
namespace Cyritia.Main.Order.Price.ResourceValueCache
{
	public interface IResourceCacheFactory
	{
		Cyritia.Main.Order.Price.ResourceValueCache.ResourceCache Create();
	}
}
