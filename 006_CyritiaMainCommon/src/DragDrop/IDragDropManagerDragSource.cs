/*
 * Drag-source contract: DragInitialize gets the sender and start arguments and returns a bool.
 */
namespace Cyritia.Main.Common.DragDrop
{
    public interface IDragDropManagerDragSource
    {
        bool DragInitialize(object sender, DragDropManagerDragInitializeEventArgs args);
    }
}
