using System.Drawing;
using ImprovedColors = Cyritia.Main.Common.ClientUtil.Colors.ImprovedColors;

namespace Cyritia.Main.CustomControls.Utils
{
    /// <summary>
    /// WinForms brushes and pens in the client's colours (Common's Colors.GetColor), for owner-drawn
    /// menus and controls. Each call returns a new object.
    /// </summary>
    public static class Colors
    {
        public static Brush GetBrush(ImprovedColors color)
        {
            return new SolidBrush(Common.ClientUtil.Colors.GetColor(color));
        }

        public static Pen GetPen(ImprovedColors color)
        {
            return new Pen(Common.ClientUtil.Colors.GetColor(color));
        }
    }
}
