/*
 * Mutable state for a starting drag: source list context and selection, payload, allowed effects,
 * selected tree or grid row items, and a Cancel flag.
 */
using System.Collections.Generic;
namespace Cyritia.Main.Common.DragDrop;
public class DragDropManagerDragInitializeEventArgs
{
   public object ParentListBoxDataContext { get; set; }
   public List<object> ParentListBoxSelectedItems { get; set; }
   public object Data { get; set; }
   public bool Cancel { get; set; }
   public DragDropEffects AllowedEffects { get; set; }
   public object RadTreeViewSelectedItem { get; set; }
   public object RadRowItem { get; set; }
   public object RadRowItemItem { get; set; }

   public object RadOneWaySelectedItems { get; set; }
}
