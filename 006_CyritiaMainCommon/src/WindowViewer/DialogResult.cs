/*
 * Dialog results 0 to 7, using the same numbering as MyMessageBoxResult.
 */
namespace Cyritia.Main.Common.WindowViewer
{
    public enum DialogResult
    {
        None = 0,

        OK = 1,
        Cancel = 2,
        Abort = 3,
        Retry = 4,
        Ignore = 5,
        Yes = 6,
        No = 7
    }
}
