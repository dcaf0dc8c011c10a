/*
 * Flag set of drag-drop effects; All is Scroll plus Copy and Move (-2147483648 + 3), without Link.
 */
using System;

namespace Cyritia.Main.Common.DragDrop
{
    [Flags]
    public enum DragDropEffects
    {
        Scroll = -2147483648,
        All = -2147483645,
        None = 0,
        Copy = 1,
        Move = 2,
        Link = 4
    }
}
