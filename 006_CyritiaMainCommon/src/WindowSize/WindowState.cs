/*
 * Window states; Normal is value 0 and therefore the default.
 */
namespace Cyritia.Main.Common.WindowSize
{
    public enum WindowState
    {
        Normal,
        Minimized,
        Maximized
    }
}
