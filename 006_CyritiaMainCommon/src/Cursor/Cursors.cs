namespace Cyritia.Main.Common.Cursor
{
    /// <summary>
    /// The app's own cursor values, kept free of WPF so view models outside the UI can set them;
    /// CommonCursorToWindowCursorConverter maps each to the WPF cursor of the same name.
    /// </summary>
    public enum Cursors
    {
        None,
        No,
        Arrow,
        AppStarting,
        Cross,
        Help,
        IBeam,
        SizeAll,
        SizeNESW,
        SizeNS,
        SizeNWSE,
        SizeWE,
        UpArrow,
        Wait,
        Hand,
        Pen,
        ScrollNS,
        ScrollWE,
        ScrollAll,
        ScrollN,
        ScrollS,
        ScrollW,
        ScrollE,
        ScrollNW,
        ScrollNE,
        ScrollSW,
        ScrollSE,
        ArrowCD,
        Default
    }
}
