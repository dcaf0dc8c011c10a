/*
 * Results 0 to 7 use the same numbers as WindowViewer DialogResult, so an integer cast converts
 * between them.
 */
namespace Cyritia.Main.Common.MessageBox
{
    public enum MyMessageBoxResult
    {
        None,
        OK,
        Cancel,
        Abort,
        Retry,
        Ignore,
        Yes = 6,
        No = 7
    }
}
