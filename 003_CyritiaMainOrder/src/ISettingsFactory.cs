/*
 * Contract for a parameterless factory method that returns Settings.
 */
namespace Cyritia.Main.Order
{
    public interface ISettingsFactory
    {
        Settings Create();
    }
}
