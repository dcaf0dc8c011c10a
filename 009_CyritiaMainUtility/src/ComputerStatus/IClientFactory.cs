/*
 * Contract for making a status Client bound to one system guid.
 */
namespace Cyritia.Main.Utility.ComputerStatus
{
    public interface IClientFactory
    {
        Client Create(string systemGuid);
    }
}
