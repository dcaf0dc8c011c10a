/*
 * Mutable drag event state: source, payload, target view model, allowed and chosen effects,
 * Handled flag, Tag, native event object and grid row context.
 */
namespace Cyritia.Main.Common.DragDrop;
public class DragEventArgs
        {       
   public object Source{ get; set; }
   public object Data{ get; set; }
   public object? DragDropTargetViewModel { get; set; }
   public bool Handled{ get; set; }
   public DragDropEffects Effects{ get; set; }
   public DragDropEffects AllowedEffects{ get; set; }
   public object? Tag{ get; set; }
   public object? NativeDragEventArgs { get; set; }
   public object? RadGridRowDataContext { get; set; }


}
