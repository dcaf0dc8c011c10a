/*
 * Maps each ImprovedColors value to a System.Drawing color. Regular and read-only controls follow
 * the system window, control and control-text colors, so they track the desktop theme. Mandatory
 * controls are yellow, and the active control and menu parts use fixed RGB values.
 */
namespace Cyritia.Main.Common.ClientUtil;
public class Colors
{
    public enum ImprovedColors
    {
        RegularControl,
        MandatoryControl,
        ActiveControl,
        MenuBackground,
        MenuSelectedBackGround,
        MenuSelectedRectangle,
        MenuLine,
        ReadOnlyControlForeColor,
        ReadOnlyControlBackColor
    }
    public static System.Drawing.Color GetColor(ImprovedColors c)
    {
        switch (c)
        {
            case ImprovedColors.RegularControl:
                return System.Drawing.SystemColors.Window;

            case ImprovedColors.MandatoryControl:
                return System.Drawing.Color.Yellow;

            case ImprovedColors.ActiveControl:
                // ActiveControl and MenuSelectedBackGround return the same RGB (193, 210, 238)
                // from separate cases, so changing one leaves the other as it is.
                return System.Drawing.Color.FromArgb(193, 210, 238);

            case ImprovedColors.MenuBackground:
                return System.Drawing.Color.FromArgb(252, 252, 249);
            case ImprovedColors.MenuSelectedBackGround:
                return System.Drawing.Color.FromArgb(193, 210, 238);

            case ImprovedColors.MenuSelectedRectangle:
                return System.Drawing.Color.FromArgb(49, 106, 197);

            case ImprovedColors.MenuLine:
                return System.Drawing.Color.FromArgb(197, 194, 184);

            case ImprovedColors.ReadOnlyControlForeColor:
                return System.Drawing.SystemColors.ControlText;

            case ImprovedColors.ReadOnlyControlBackColor:
                return System.Drawing.SystemColors.Control;

            // Any value outside the enum, such as a cast integer, falls back to the window color,
            // the same as RegularControl.
            default:
                return System.Drawing.SystemColors.Window;
        }
    }
}
