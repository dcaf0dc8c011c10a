/*
 * Contract for a parameterless factory method that returns an OrderPodCreatorProvider.
 */
namespace Cyritia.Main.Order
{
    public interface IOrderPodCreatorProviderFactory
    {
        OrderPodCreatorProvider Create();
    }
}
