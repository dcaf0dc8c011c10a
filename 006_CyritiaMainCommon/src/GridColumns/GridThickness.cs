namespace Cyritia.Main.Common.GridColumns;

/// <summary>
/// Edge sizes for the four sides; unlike the immutable GridLength, each side can be changed after
/// construction.
/// </summary>
public class GridThickness
{
    /// <summary>
    /// Constructor for creating uniform GridThickness value
    /// </summary>
    public GridThickness(double uniformLength)
    {
        // Initialize GridThickness to uniform value
        Left = uniformLength;
        Top = uniformLength;
        Right = uniformLength;
        Bottom = uniformLength;
    }

    /// <summary>
    /// Constructor for non-uniform GridThickness
    /// </summary>
    public GridThickness(double left, double top, double right, double bottom)
    {
        // Initialize GridThickness
        Left = left;
        Top = top;
        Right = right;
        Bottom = bottom;
    }

    #region Public Properties

    public double Left { get; set; }
    public double Top { get; set; }
    public double Right { get; set; }
    public double Bottom { get; set; }

    #endregion Public Properties
}
