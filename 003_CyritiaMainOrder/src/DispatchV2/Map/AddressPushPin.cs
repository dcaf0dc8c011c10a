/*
 * Map pin for one address, holding the state a map view binds to: size, sender and late flags,
 * ETA, time window, selection, stroke, and pickup and delivery indicators. Its sort label comes
 * from either a single SortIndex or, when the pin groups several stops, from lists of pickup and
 * delivery stop numbers. SortIndexString is rebuilt whenever SortIndex or one of the stop counts
 * changes, and SortIndexListString gives all stop numbers as compressed ranges. After
 * construction, InitShapes sets colours, size and defaults and must run before shipments are
 * added.
 */
using Cyritia.Main.Common.GridColumns;
using Cyritia.Main.GisProvider.Data;
using Cyritia.Main.Order.DispatchV2.DatabaseData;
using Microsoft.Maui.Graphics;

namespace Cyritia.Main.Order.DispatchV2.Map;

public class AddressPushPin : ToolTipPushPin
{
    private double _size;
    private bool _isSender;
    private bool _isLate;
    private string _eta;
    private string _sortIndexString;
    private int? _sortIndex;
    private List<int> _sortIndexPickupList;
    private List<int> _sortIndexDeliveryList;
    private string _sortIndexListString;
    private bool _showSortIndex;
    private bool _showEta;
    private bool _showText;
    private bool _showPickupIndicator;
    private bool _showDeliveryIndicator;
    private int _numberOfStops;
    private int _numberOfPickups;
    private int _numberOfDeliveries;
    private bool _isSelected;
    private string _timeWindow;
    private string _addressInformation;
    private GridHorizontalAlignment _pickupIndicatorHorizontalAlignment;
    private GridVerticalAlignment _pickupIndicatorVerticalAlignment;
    private GridHorizontalAlignment _deliveryIndicatorHorizontalAlignment;
    private GridVerticalAlignment _deliveryIndicatorVerticalAlignment;
    private Color _pickupIndicatorColor;
    private Color _deliveryIndicatorColor;
    private Color _strokeColor;
    private double _strokeThickness;

#region Props

    public double Size
    {
        get => this._size;
        set
        {
            if (this._size != value)
            {
                this._size = value;
                this.OnPropertyChanged(nameof(Size));
            }
        }
    }

    public bool IsSender
    {
        get
        { return this._isSender; }

        set
        {
            if (this._isSender != value)
            {
                this._isSender = value;
                this.OnPropertyChanged(nameof(IsSender));
            }
        }
    }

    public bool IsLate
    {
        get
        { return this._isLate; }

        set
        {
            if (this._isLate != value)
            {
                this._isLate = value;
                this.OnPropertyChanged(nameof(IsLate));
            }
        }
    }

    public string ETA
    {
        get => this._eta;
        set
        {
            if (this._eta != value)
            {
                this._eta = value;
                this.OnPropertyChanged(nameof(ETA));
            }
        }
    }

    public string SortIndexString
    {
        get => this._sortIndexString;
        set
        {
            if (this._sortIndexString != value)
            {
                this._sortIndexString = value;
                this.OnPropertyChanged(nameof(SortIndexString));
            }
        }
    }

    /// <summary>
    /// Builds the pin label: empty with no SortIndex, the delivery part and the pickup part joined
    /// by a bar when there is more than one stop, otherwise SortIndex as text. Each part is the
    /// list's smallest number, followed by * when the list has more entries. Example: two stops,
    /// delivery [7, 4], pickup [3] gives "4*|3".
    /// </summary>
    private void UpdateSortIndexString()
    {
        if (!this.SortIndex.HasValue)
        {
            this.SortIndexString = "";
        }
        else if (this.NumberOfStops > 1)
        {
            this.SortIndexString = string.Join("|", [GetListPart(this.SortIndexDeliveryList), GetListPart(this.SortIndexPickupList)]);
        }
        else
        {
            this.SortIndexString = SortIndex.ToString();
        }

        string GetListPart(List<int> list)
        {
            // An empty list yields an empty part, so a pin with deliveries only ends in a bar,
            // e.g. "4|".
            if (list.Count == 0)
            {
                return "";
            }

            var part = list.Min().ToString();
            if (list.Count > 1)
            {
                part += "*";
            }

            return part;
        }
    }

    public int? SortIndex
    {
        get => this._sortIndex;
        set
        {
            var oldValue = this._sortIndex;
            var newValue = value;
            // Null and 0 count as different: both give 0 from GetValueOrDefault but differ in
            // HasValue, so going from null to 0 still updates the label.
            if ((oldValue.GetValueOrDefault() == newValue.GetValueOrDefault()) & (oldValue.HasValue == newValue.HasValue))
            {
                return;
            }

            this._sortIndex = value;
            // The label is rebuilt before the SortIndex event, so a listener reading
            // SortIndexString during that event sees the new text.
            this.UpdateSortIndexString();
            this.OnPropertyChanged(nameof(SortIndex));
        }
    }

    /// <summary>
    /// Created on first read and never replaced; callers add to it directly. Adding numbers does
    /// not rebuild SortIndexString or SortIndexListString, which happens only when SortIndex or a
    /// stop count is set to a new value, so fill the lists before setting those.
    /// </summary>
    public List<int> SortIndexPickupList
    {
        get
        {
            if (this._sortIndexPickupList == null)
            {
                this._sortIndexPickupList = new List<int>();
            }

            return this._sortIndexPickupList;
        }
    }

    public List<int> SortIndexDeliveryList
    {
        get
        {
            if (this._sortIndexDeliveryList == null)
            {
                this._sortIndexDeliveryList = new List<int>();
            }

            return this._sortIndexDeliveryList;
        }
    }

    public string SortIndexListString
    {
        get => this._sortIndexListString;
        set
        {
            if (this._sortIndexListString != value)
            {
                this._sortIndexListString = value;
                this.OnPropertyChanged(nameof(SortIndexListString));
            }
        }
    }

    /// <summary>
    /// Union merges both lists and drops numbers found in both before they are compressed into
    /// ranges.
    /// </summary>
    public string NumberListToStringParser()
    {
        return SortNumberListToString(SortIndexPickupList.Union(SortIndexDeliveryList).ToList());
    }

    /// <summary>
    /// Turns numbers into a comma-separated list in which each run of consecutive values becomes
    /// start-end. Example: [8, 1, 3, 2, 5, 7, 3] is deduplicated and sorted to [1, 2, 3, 5, 7, 8]
    /// and gives "1-3, 5, 7-8"; one value gives just that value and an empty list an empty string.
    /// </summary>
    private static string SortNumberListToString(List<int> list)
    {
        if (list.Count == 0)
        {
            return "";
        }

        var sorted = list.Distinct().OrderBy((Func<int, int>)(x => x)).ToList();
        if (sorted.Count == 1)
        {
            return sorted[0].ToString();
        }

        var result = new List<string>();
        var rangeStart = sorted[0];
        var current = rangeStart.ToString();
        // The loop runs one step past the last index so that the final run, still held in current,
        // is added on that extra pass.
        for (var i = 1; i <= sorted.Count; i++)
        {
            var isNotLast = i < sorted.Count;
            if (isNotLast)
            {
                var next = sorted[i];
                var prev = sorted[i - 1];
                // While values stay consecutive only the range text grows; a gap, or the end,
                // writes the finished run and starts a new one at the current value.
                if (next == prev + 1)
                {
                    current = $"{rangeStart}-{next}";
                    continue;
                }
            }

            result.Add(current);
            if (isNotLast)
            {
                rangeStart = sorted[i];
                current = rangeStart.ToString();
            }
        }

        return string.Join(", ", result);
    }

    /// <summary>
    /// This setter and the Show, indicator alignment and indicator colour setters below store the
    /// value without raising PropertyChanged; of these, only ShowDeliveryIndicator raises it.
    /// </summary>
    public bool ShowSortIndex
    {
        get => this._showSortIndex;
        set
        {
            if (this._showSortIndex != value)
            {
                this._showSortIndex = value;
            }
        }
    }

    public bool ShowEta
    {
        get => this._showEta;
        set
        {
            if (this._showEta != value)
            {
                this._showEta = value;
            }
        }
    }

    public bool ShowText
    {
        get => this._showText;
        set
        {
            if (this._showText != value)
            {
                this._showText = value;
            }
        }
    }

    public bool ShowPickupIndicator
    {
        get => this._showPickupIndicator;
        set
        {
            if (this._showPickupIndicator != value)
            {
                this._showPickupIndicator = value;
            }
        }
    }

    public bool ShowDeliveryIndicator
    {
        get => this._showDeliveryIndicator;
        set
        {
            if (this._showDeliveryIndicator != value)
            {
                this._showDeliveryIndicator = value;
                this.OnPropertyChanged(nameof(ShowDeliveryIndicator));
            }
        }
    }

    /// <summary>
    /// Changing the count recomputes both strings. With more than one stop SortIndexListString
    /// comes from the lists; otherwise it copies SortIndexString as it stood before the rebuild on
    /// the next line.
    /// </summary>
    public int NumberOfStops
    {
        get => this._numberOfStops;
        set
        {
            if (this._numberOfStops != value)
            {
                this._numberOfStops = value;
                this.SortIndexListString = NumberOfStops > 1 ? NumberListToStringParser() : SortIndexString;
                this.UpdateSortIndexString();
                this.OnPropertyChanged(nameof(NumberOfStops));
            }
        }
    }

    /// <summary>
    /// Same recomputation as NumberOfStops; the choice between list and single label still depends
    /// on NumberOfStops, not on the pickup count.
    /// </summary>
    public int NumberOfPickups
    {
        get => this._numberOfPickups;
        set
        {
            if (this._numberOfPickups != value)
            {
                this._numberOfPickups = value;
                this.SortIndexListString = NumberOfStops > 1 ? NumberListToStringParser() : SortIndexString;
                this.UpdateSortIndexString();
                this.OnPropertyChanged(nameof(NumberOfPickups));
            }
        }
    }

    /// <summary>
    /// Same recomputation as NumberOfStops, again branching on NumberOfStops.
    /// </summary>
    public int NumberOfDeliveries
    {
        get => this._numberOfDeliveries;
        set
        {
            if (this._numberOfDeliveries != value)
            {
                this._numberOfDeliveries = value;
                this.SortIndexListString = NumberOfStops > 1 ? NumberListToStringParser() : SortIndexString;
                this.UpdateSortIndexString();
                this.OnPropertyChanged(nameof(NumberOfDeliveries));
            }
        }
    }

    /// <summary>
    /// Null until InitShapes assigns an empty list.
    /// </summary>
    public List<ShipmentViewModel> Shipments { get; set; }

    public bool IsSelected
    {
        get => this._isSelected;
        set
        {
            if (this._isSelected != value)
            {
                this._isSelected = value;
                this.OnPropertyChanged(nameof(IsSelected));
            }
        }
    }

    public string TimeWindow
    {
        get => this._timeWindow;
        set
        {
            if (this._timeWindow != value)
            {
                this._timeWindow = value;
                this.OnPropertyChanged(nameof(TimeWindow));
            }
        }
    }

    public string AddressInformation
    {
        get => this._addressInformation;
        set
        {
            if (this._addressInformation != value)
            {
                this._addressInformation = value;
                this.OnPropertyChanged(nameof(AddressInformation));
            }
        }
    }

    public GridHorizontalAlignment PickupIndicatorHorizontalAlignment
    {
        get => this._pickupIndicatorHorizontalAlignment;
        set
        {
            if (this._pickupIndicatorHorizontalAlignment != value)
            {
                this._pickupIndicatorHorizontalAlignment = value;
            }
        }
    }

    public GridVerticalAlignment PickupIndicatorVerticalAlignment
    {
        get => this._pickupIndicatorVerticalAlignment;
        set
        {
            if (this._pickupIndicatorVerticalAlignment != value)
            {
                this._pickupIndicatorVerticalAlignment = value;
            }
        }
    }

    public GridHorizontalAlignment DeliveryIndicatorHorizontalAlignment
    {
        get => this._deliveryIndicatorHorizontalAlignment;
        set
        {
            if (this._deliveryIndicatorHorizontalAlignment != value)
            {
                this._deliveryIndicatorHorizontalAlignment = value;
            }
        }
    }

    public GridVerticalAlignment DeliveryIndicatorVerticalAlignment
    {
        get => this._deliveryIndicatorVerticalAlignment;
        set
        {
            if (this._deliveryIndicatorVerticalAlignment != value)
            {
                this._deliveryIndicatorVerticalAlignment = value;
            }
        }
    }

    public Color PickupIndicatorColor
    {
        get => this._pickupIndicatorColor;
        set
        {
            if (this._pickupIndicatorColor != value)
            {
                this._pickupIndicatorColor = value;
            }
        }
    }

    public Color DeliveryIndicatorColor
    {
        get => this._deliveryIndicatorColor;
        set
        {
            if (this._deliveryIndicatorColor != value)
            {
                this._deliveryIndicatorColor = value;
            }
        }
    }

    public Color StrokeColor
    {
        get => this._strokeColor;
        set
        {
            if (this._strokeColor != value)
            {
                this._strokeColor = value;
                this.OnPropertyChanged(nameof(StrokeColor));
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
                this.OnPropertyChanged(nameof(StrokeThickness));
            }
        }
    }

    /// <summary>
    /// The enum values start at 1, so a pin whose Type is never set holds 0, which matches no
    /// member.
    /// </summary>
    public Types Type { get; set; }

    public enum Types
    {
        SelectedShipment = 1,
        ResourceShipment = 2,
        ShipmentWithoutResource = 3
    }

    #endregion

    /// <summary>
    /// Sets colours, size and defaults for a new pin. NumberOfStops and StrokeThickness are written
    /// straight to their fields, so no event is raised and the sort strings are not rebuilt.
    /// Shipments is replaced with an empty list, so call this before adding shipments. ZIndex 14
    /// lies between the line value 9 and the trace value 15.
    /// </summary>
    public void InitShapes(
        Color pickupIndicatorColor,
        Color deliveryIndicatorColor,
        int size,
        Color backgroundColor)
    {
        this.ZIndex = 14;
        this.Background = backgroundColor;
        this.PickupIndicatorColor = pickupIndicatorColor;
        this.DeliveryIndicatorColor = deliveryIndicatorColor;
        this.Size = size;
        this._numberOfStops = 1;
        this.StrokeColor = Colors.Black;
        this._strokeThickness = 1.0;
        this.Shipments = [];
    }

    /// <summary>
    /// Pickup indicator defaults to the top left corner and delivery indicator to the top right;
    /// subclasses such as FerryPushPin inherit these defaults.
    /// </summary>
    public AddressPushPin()
    {
        this.PickupIndicatorHorizontalAlignment = GridHorizontalAlignment.Left;
        this.PickupIndicatorVerticalAlignment = GridVerticalAlignment.Top;
        this.DeliveryIndicatorHorizontalAlignment = GridHorizontalAlignment.Right;
        this.DeliveryIndicatorVerticalAlignment = GridVerticalAlignment.Top;
    }
}
