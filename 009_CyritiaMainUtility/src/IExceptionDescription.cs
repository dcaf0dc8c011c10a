/*
 * Contract for types that carry a settable Description string.
 */
namespace Cyritia.Main.Utility
{
    public interface IExceptionDescription
    {
        string Description { get; set; }
    }
}
