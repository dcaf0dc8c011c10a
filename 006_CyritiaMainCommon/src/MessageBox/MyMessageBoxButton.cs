/*
 * Button sets numbered 0 to 4; the explicit 3 and 4 equal the values they would get implicitly.
 */
namespace Cyritia.Main.Common.MessageBox
{
    public enum MyMessageBoxButton
    {
        OK,
        OKCancel,
        AbortRetryIgnore,
        YesNoCancel = 3,
        YesNo = 4
    }
}
