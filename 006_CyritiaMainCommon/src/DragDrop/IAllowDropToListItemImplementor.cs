/*
 * Lets a list item report, through one read-only flag, whether it accepts drops.
 */
namespace Cyritia.Main.Common.DragDrop
{
    public interface IAllowDropToListItemImplementor
    {
        bool AllowDrop { get; }
    }
}
