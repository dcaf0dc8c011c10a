/*
 * Map line between two endpoints, each taken either from a connected pin or from a fixed
 * coordinate. The three constructors cover pin to pin, coordinate to pin and coordinate to
 * coordinate, and all set ZIndex 9, an empty dash array and a default thickness of 2.
 */
using Cyritia.Main.GisProvider.Data;
using Microsoft.Maui.Graphics;
using Colors = Microsoft.Maui.Graphics.Colors;

namespace Cyritia.Main.Order.DispatchV2.Map;

public class LinePushPin : ToolTipPushPin
{
    private string _strokeDashArray;
    private double _strokeThickness;
    private readonly SimpleCoordinate _location;
    private readonly SimpleCoordinate _location2;

#region Props

    public string StrokeDashArray
    {
        get => this._strokeDashArray;
        set
        {
            if (this._strokeDashArray != value)
            {
                this._strokeDashArray = value;
                this.OnPropertyChanged(nameof(this.StrokeDashArray));
            }
        }
    }

    public double StrokeThickness
    {
        get => this._strokeThickness;
        set
        {
            if (this._strokeThickness != value)
            {
                this._strokeThickness = value;
                this.OnPropertyChanged(nameof(this.StrokeThickness));
            }
        }
    }

    public ToolTipPushPin Connection1 { get; set; }

    public ToolTipPushPin Connection2 { get; set; }

    /// <summary>
    /// Hides the base Location rather than overriding it: read through this type it follows
    /// Connection1's current position, or the stored coordinate when there is no connection, but
    /// read through a ToolTipPushPin reference it returns the base field, which these constructors
    /// never set.
    /// </summary>
    public new SimpleCoordinate Location => this.Connection1?.Location ?? this._location;

    /// <summary>
    /// Follows Connection2's position in the same way, falling back to the stored second
    /// coordinate.
    /// </summary>
    public SimpleCoordinate Location2 => this.Connection2?.Location ?? this._location2;

    #endregion

    public LinePushPin(ToolTipPushPin connection1, ToolTipPushPin connection2, Color color)
    {
        this.Connection1 = connection1;
        this.Connection2 = connection2;
        this.ZIndex = 9;
        this.Background = color;
        this._strokeDashArray = string.Empty;
        this._strokeThickness = 2.0;
    }

    public LinePushPin(
        SimpleCoordinate location1,
        ToolTipPushPin connection2,
        Color color)
    {
        this._location = location1;
        this.Connection2 = connection2;
        this.ZIndex = 9;
        this.Background = color;
        this._strokeDashArray = string.Empty;
        this._strokeThickness = 2.0;
    }

    public LinePushPin(
        SimpleCoordinate location1,
        SimpleCoordinate location2,
        Color resourceColor = null,
        double strokeThickness = 2.0)
    {
        this._location = location1;
        this._location2 = location2;
        this.ZIndex = 9;
        // Without a colour argument the background defaults to black.
        this.Background = resourceColor ?? Colors.Black;
        this._strokeDashArray = string.Empty;
        this.StrokeThickness = strokeThickness;
    }
}
