/*
 * Groups shipments of one ShipmentList into a block drawn on the scheduled planner. The block
 * keeps its shipments in a keyed collection and tracks whether none, one or several of them are
 * visible according to the parent list. It sizes itself to span the visible shipments. Its key is
 * rebuilt from the office id and id whenever either changes, and Bounds combines the notifying
 * geometry properties into a rectangle.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Text;
using Microsoft.Maui.Graphics;
using Cyritia.Main.Common;
using Cyritia.Main.Common.ClientUtil;
using Cyritia.Main.Order.DispatchV2.DatabaseData;
using Cyritia.Main.Utility;
using Colors = Microsoft.Maui.Graphics.Colors;

namespace Cyritia.Main.Order.DispatchV2.ScheduleView;

public class ShipmentContainerViewModel : IKeyProvider, INotifyPropertyChanged
{
    protected readonly IObservableCollectionWithDictionaryExFactory _observableCollectionWithDictionaryExFactory;

    public ShipmentContainerViewModel(IObservableCollectionWithDictionaryExFactory observableCollectionWithDictionaryExFactory, ShipmentList parent)
    {
        _observableCollectionWithDictionaryExFactory = observableCollectionWithDictionaryExFactory;
        _shipments = _observableCollectionWithDictionaryExFactory.Create<ShipmentViewModel>();
        _parent = parent;
    }


    public event PropertyChangedEventHandler PropertyChanged;
    public void OnPropertyChanged(string propertyName)
    {
        ClientUtil.HandleOnPropertyChanged(this, PropertyChanged, propertyName);
    }

    private int _OFF_Id;
    private int _id;
    /// <summary>
    /// _key stays null until OFF_Id or Id changes from its initial 0, since the setters update the
    /// key only on change.
    /// </summary>
    private string _key;
    /// <summary>
    /// Built from the current fields on each read.
    /// </summary>
    public RectF Bounds
    {
        get
        {
            return new RectF(_x, _y, _width, _height);
        }
    }

    private float _x;
    public float X
    {
        get
        {
            return _x;
        }
        set
        {
            if (_x != value)
            {
                _x = value;
                OnPropertyChanged(nameof(X));
            }
        }
    }

    private float _y;
    public float Y
    {
        get
        {
            return _y;
        }
        set
        {
            if (_y != value)
            {
                _y = value;
                OnPropertyChanged(nameof(Y));
            }
        }
    }

    private float _width;
    public float Width
    {
        get
        {
            return _width;
        }
        set
        {
            if (_width != value)
            {
                _width = value;
                OnPropertyChanged(nameof(Width));
            }
        }
    }

    /// <summary>
    /// Height starts at 15, the same floor CalculateShipmentContainerOffset applies.
    /// </summary>
    private float _height = 15f;
    public float Height
    {
        get
        {
            return _height;
        }
        set
        {
            if (_height != value)
            {
                _height = value;
                OnPropertyChanged(nameof(Height));
            }
        }
    }

    public static int ZIndex
    {
        get
        {
            return 10;
        }
    }

    private bool _containsVisibleShipments;
    public bool ContainsVisibleShipments
    {
        get
        {
            return _containsVisibleShipments;
        }
        set
        {
            if (_containsVisibleShipments != value)
            {
                _containsVisibleShipments = value;
                OnPropertyChanged(nameof(ContainsVisibleShipments));
            }
        }
    }

    private bool _containsMultipleVisibleShipments;
    public bool ContainsMultipleVisibleShipments
    {
        get
        {
            return _containsMultipleVisibleShipments;
        }
        set
        {
            if (_containsMultipleVisibleShipments != value)
            {
                _containsMultipleVisibleShipments = value;
                OnPropertyChanged(nameof(ContainsMultipleVisibleShipments));
            }
        }
    }

    public static Color STS_ColorWPF
    {
        get
        {
            return Colors.Red;
        }
    }

    public static string ScheduleText
    {
        get
        {
            return "Test";
        }
    }

    /// <summary>
    /// Lists the key and geometry, one per line.
    /// </summary>
    public string ToolTip
    {
        get
        {
            var sb = new StringBuilder();
            sb.AppendLine("key: " + Key);
            sb.AppendLine("x: " + X.ToString());
            sb.AppendLine("y: " + Y.ToString());
            sb.AppendLine("width: " + Width.ToString());
            sb.AppendLine("height: " + Height.ToString());
            return sb.ToString();
        }
    }

    private readonly ShipmentList _parent;
    private readonly ObservableCollectionWithDictionaryEx<ShipmentViewModel> _shipments;

    public ObservableCollectionWithDictionaryEx<ShipmentViewModel> Shipments
    {
        get
        {
            return _shipments;
        }
    }

    /// <summary>
    /// The visibility flags are recomputed only when TryAdd reports the shipment was added; a
    /// rejected add leaves them as they were.
    /// </summary>
    public bool AddShipment(ShipmentViewModel shipment)
    {
        var result = _shipments.TryAdd(shipment);
        if (result)
        {
            CalculateContainsVisibleProperties();
        }
        return result;
    }

    /// <summary>
    /// Removal goes through the ObservableCollectionEx base Remove. The flags are recomputed only
    /// if something was removed.
    /// </summary>
    public void RemoveShipment(ShipmentViewModel shipment)
    {
        bool result = ((ObservableCollectionEx<ShipmentViewModel>)_shipments).Remove(shipment);
        if (result)
        {
            CalculateContainsVisibleProperties();
        }
    }

    public int OFF_Id
    {
        get
        {
            return _OFF_Id;
        }
        set
        {
            if (_OFF_Id != value)
            {
                _OFF_Id = value;
                UpdateKey();
            }
        }
    }
        
    public int Id
    {
        get
        {
            return _id;
        }
        set
        {
            if (_id != value)
            {
                _id = value;
                UpdateKey();
            }
        }
    }

    private void UpdateKey()
    {
        this._key = Util.GetKeyFromId(OFF_Id, Id);
    }

    public string Key
    {
        get
        {
            return _key;
        }
    }

    /// <summary>
    /// Spans the visible shipments horizontally and stacks their heights. X is the leftmost start,
    /// and Width reaches the rightmost end, plus 10 when more than one shipment is visible. Height
    /// is the sum of heights, with a floor of 15. Example: visible shipments at X 100 width 50 and
    /// X 120 width 80, each 15 high, give X 100, Width 110, Height 30. Y is not changed here.
    /// </summary>
    public void CalculateShipmentContainerOffset()
    {
        float x = float.MaxValue;
        float xf = float.MinValue;
        float ho = 0f;

        // Iterates over a copy of the collection, and only shipments the parent list reports as
        // visible contribute.
        foreach (var s in new List<ShipmentViewModel>(_shipments))
        {
            if (_parent.IsShipmentVisibleInScheduledPlanner(s))
            {
                x = Math.Min(x, s.X);
                xf = Math.Max(xf, s.X + s.Width);
                ho += s.Height;
            }
        }

        // Recomputes the flags first, so they match the shipments visible now.
        CalculateContainsVisibleProperties();
        var w = this._containsMultipleVisibleShipments ? 10 : 0;

        // With no visible shipment, X is set to float.MaxValue, and ContainsVisibleShipments is
        // then false.
        X = x;
        Width = (xf - x) + w;
        Height = Math.Max(15, ho);
    }

    /// <summary>
    /// Counts visible shipments only up to two, since the flags distinguish just none, one and more
    /// than one.
    /// </summary>
    private void CalculateContainsVisibleProperties()
    {
        var visibleCount = 0;
        foreach (var s in _shipments.ItemsClone)
        {
            if (_parent.IsShipmentVisibleInScheduledPlanner(s))
            {
                visibleCount++;
                if (visibleCount > 1)
                {
                    break;
                }
            }
        }

        ContainsVisibleShipments = (visibleCount > 0);
        ContainsMultipleVisibleShipments = (visibleCount > 1);
    }
}
