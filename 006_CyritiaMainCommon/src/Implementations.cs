/*
 * Lists the editor view model kinds that are passed to IXMLEditorViewModelFactory. The explicit
 * values 0 to 9 keep each number fixed even if the members are reordered.
 */
namespace Cyritia.Main.Common
{
    public enum Implementations
    {
        ReportEditorWindowViewModel = 0,
        TextEditorWindowViewModel = 1,
        TextEditorSubjectWindowViewModel = 2,
        WebStyleSheetViewModel = 3,
        WebStyleSheetViewModelNew = 4,
        GrepWindowViewModel = 5,
        MobileDeviceDesignViewModel = 6,
        XsdFalseNull = 7,
        XsdTrueNull = 8,
        XamarinDesignViewModel = 9,
    }
}
