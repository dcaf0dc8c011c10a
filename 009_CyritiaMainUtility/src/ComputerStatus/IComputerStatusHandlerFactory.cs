/*
 * Contract for making a ComputerStatusHandler, with no arguments.
 */
namespace Cyritia.Main.Utility.ComputerStatus
{
    public interface IComputerStatusHandlerFactory
    {
        ComputerStatusHandler Create();
    }
}
