/*
 * Base for the map pins here: tooltip, text, location and background, each raising PropertyChanged
 * through the shared client helper only when the new value differs.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Cyritia.Main.Common.ClientUtil;
using Cyritia.Main.GisProvider.Data;
using Color = Microsoft.Maui.Graphics.Color;

namespace Cyritia.Main.Order.DispatchV2.Map;

public class ToolTipPushPin : INotifyPropertyChanged
{
    private string _tooltip;
    private string _text;
    private SimpleCoordinate _location;
    private Color _background;

    public event PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// CallerMemberName fills in the name when a setter omits it; the setters here pass nameof
    /// explicitly.
    /// </summary>
    protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
    {
        ClientUtil.HandleOnPropertyChanged(this, this.PropertyChanged, propertyName);
    }

#region Props

    public string Tooltip
    {
        get => this._tooltip;
        set
        {
            if (this._tooltip != value)
            {
                this._tooltip = value;
                this.OnPropertyChanged(nameof(Tooltip));
            }
        }
    }

    public string Text
    {
        get => this._text;
        set
        {
            if (this._text != value)
            {
                this._text = value;
                this.OnPropertyChanged(nameof(Text));
            }
        }
    }

    public SimpleCoordinate Location
    {
        get => this._location;
        set
        {
            if (this._location != value)
            {
                this._location = value;
                this.OnPropertyChanged(nameof(Location));
            }
        }
    }

    public Color Background
    {
        get => this._background;
        set
        {
            if (this._background != value)
            {
                this._background = value;
                this.OnPropertyChanged(nameof(Background));
            }
        }
    }


    /// <summary>
    /// Plain property with no change notification; subclasses set it in their constructors or
    /// InitShapes: 9 for lines, 14 address, 15 trace, 16 log, 20 ferry.
    /// </summary>
    public int ZIndex { get; set; }

    #endregion
}
