/*
 * Gives an object a settable integer position for custom sorting.
 */
namespace Cyritia.Main.Common
{
    public interface ICustomSortIndex
    {
        int CustomSortIndex { get; set; }
    }
}
