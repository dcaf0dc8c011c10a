namespace Cyritia.Drawing
{
    /// <summary>
    /// Line patterns for a pen.
    /// </summary>
    public enum DashStyle
    {
        //
        // Summary:
        //     The pen will create a line consisting of a solid line.
        Solid = 0,
        //
        // Summary:
        //     The pen will create a line consisting of dashes.
        Dash = 1,
        //
        // Summary:
        //     The pen will create a line consisting of dots.
        Dot = 2,
        //
        // Summary:
        //     The pen will create a line consisting of a repeating pattern of dash-dot.
        DashDot = 3,
        //
        // Summary:
        //     The pen will create a line consisting of a repeating pattern of dash-dot-dot.
        DashDotDot = 4,
        //
        // Summary:
        //     The pen will create a line consisting of user-defined dash style.
        Custom = 5
    }
}
