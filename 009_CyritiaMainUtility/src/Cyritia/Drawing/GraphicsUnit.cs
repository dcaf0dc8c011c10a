namespace Cyritia.Drawing
{
    /// <summary>
    /// Units for measuring; Point is 1/72 inch and Document 1/300 inch, so 72 points equal 300
    /// document units.
    /// </summary>
    public enum GraphicsUnit
    {
        //
        // Summary:
        //     Specifies a device-dependent unit of measure.
        World = 0,
        //
        // Summary:
        //     Specifies the unit of measure of the display device. Typically pixels for video
        //     displays, and 1/100 inch for printers.
        Display = 1,
        //
        // Summary:
        //     Specifies a device pixel as the unit of measure.
        Pixel = 2,
        //
        // Summary:
        //     Specifies a printer's point (1/72 inch) as the unit of measure.
        Point = 3,
        //
        // Summary:
        //     Specifies the inch as the unit of measure.
        Inch = 4,
        //
        // Summary:
        //     Specifies the document unit (1/300 inch) as the unit of measure.
        Document = 5,
        //
        // Summary:
        //     Specifies the millimeter as the unit of measure.
        Millimeter = 6
    }
}
