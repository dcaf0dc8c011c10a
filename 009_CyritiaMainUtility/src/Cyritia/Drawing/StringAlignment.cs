namespace Cyritia.Drawing
{
    //
    // Summary:
    //     Specifies the alignment of a text string relative to its bounding rectangle.
    public enum StringAlignment
    {
        //
        // Summary:
        //     Specifies the text be aligned near the origin.
        Near = 0,
        //
        // Summary:
        //     Specifies the text be aligned in the center.
        Center = 1,
        //
        // Summary:
        //     Specifies the text be aligned far from the origin.
        Far = 2
    }
}
