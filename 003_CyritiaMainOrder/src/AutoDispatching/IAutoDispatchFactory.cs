/*
 * Contract for a parameterless factory method that returns an AutoDispatch.
 */
namespace Cyritia.Main.Order.AutoDispatching
{
    public interface IAutoDispatchFactory
    {
        AutoDispatch Create();
    }
}
