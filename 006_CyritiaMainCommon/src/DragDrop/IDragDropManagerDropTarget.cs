/*
 * Drop-target contract: DragOver and Drop share one signature and each returns a bool.
 */
namespace Cyritia.Main.Common.DragDrop
{
    public interface IDragDropManagerDropTarget
    {
        bool Drop(object sender, DragEventArgs args);
        bool DragOver(object sender, DragEventArgs args);
    }
}
