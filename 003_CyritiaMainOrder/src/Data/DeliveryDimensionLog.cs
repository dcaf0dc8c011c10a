/*
 * Holds a log entry of a delivery's measured dimensions at a given log time: volume, area, load
 * meter, length, width, weight, package count, pricing weight and five extra dimensions. Each
 * setter writes only a real change, then sets DataChanged and raises PropertyChanged. Unlike the
 * sibling delivery records, it keeps no factory, has no Copy, and its Load sets only the model.
 * After an optional load, the constructor always calls SetOriginalValues on the model with a null
 * argument.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Order.Price;
using Cyritia.Main.Utility;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model;

namespace Cyritia.Main.Order.Data;
[ClassAccess(Main.Model.Tables.AOB_AccessObject.Delivery)]
public class DeliveryDimensionLog: OrderDataItem<Model.Order.DeliveryDimensionLog>
{
    public Guid tmpGuid = Guid.Empty;


    /// <summary>
    /// Casts Parent, so it returns null if the parent is not a Delivery; the setter reassigns
    /// Parent directly.
    /// </summary>
    public Delivery Delivery { get { return this.Parent as Delivery; } set { this.Parent = value; } }


    /// <summary>
    /// Maps the base class's generic key onto DDL_Id, so writes through XXX_Id go through the
    /// change-tracking setter.
    /// </summary>
    public override int XXX_Id { get => DDL_Id; set => DDL_Id = value; }
    public override int OFF_Id
    {
        get => _model.OFF_Id;
        set
        {
            if (_model.OFF_Id != value)
            {
                _model.OFF_Id = value;
                DataChanged = true;
                OnPropertyChanged("OFF_Id");
            }
        }
    }
    public int DDL_Id
    {
        get => _model.DDL_Id; set
        {
            if (_model.DDL_Id != value)
            {
                _model.DDL_Id = value;
                DataChanged = true;
                OnPropertyChanged("DDL_Id");
            }
        }
    }
    public int DDL_DEL_Id
    {
        get => _model.DDL_DEL_Id; set
        {
            if (_model.DDL_DEL_Id != value)
            {
                _model.DDL_DEL_Id = value;
                DataChanged = true;
                OnPropertyChanged("DDL_DEL_Id");
            }
        }
    }
    /// <summary>
    /// Lifted != on decimal? treats null and 0 as different, so changing from null to 0 marks a
    /// change while null to null does not.
    /// </summary>
    public decimal? DDL_Volume
    {
        get => _model.DDL_Volume;
        set
        {
            if (_model.DDL_Volume != value)
            {
                _model.DDL_Volume = value;
                DataChanged = true;
                OnPropertyChanged("DDL_Volume");
            }
        }
    }
    public decimal? DDL_Area
    {
        get => _model.DDL_Area;
        set
        {
            if (_model.DDL_Area != value)
            {
                _model.DDL_Area = value;
                DataChanged = true;
                OnPropertyChanged("DDL_Area");
            }
        }
    }
    public decimal? DDL_LoadMeter
    {
        get => _model.DDL_LoadMeter;
        set
        {
            if (_model.DDL_LoadMeter != value)
            {
                _model.DDL_LoadMeter = value;
                DataChanged = true;
                OnPropertyChanged("DDL_LoadMeter");
            }
        }
    }
    public decimal? DDL_Length
    {
        get => _model.DDL_Length;
        set
        {
            if (_model.DDL_Length != value)
            {
                _model.DDL_Length = value;
                DataChanged = true;
                OnPropertyChanged("DDL_Length");
            }
        }
    }
    public decimal? DDL_Width
    {
        get => _model.DDL_Width;
        set
        {
            if (_model.DDL_Width != value)
            {
                _model.DDL_Width = value;
                DataChanged = true;
                OnPropertyChanged("DDL_Width");
            }
        }
    }
    public decimal? DDL_Weight
    {
        get => _model.DDL_Weight;
        set
        {
            if (_model.DDL_Weight != value)
            {
                _model.DDL_Weight = value;
                DataChanged = true;
                OnPropertyChanged("DDL_Weight");
            }
        }
    }
    /// <summary>
    /// The same nullable comparison applies here, so changing the count from null to 0 marks the
    /// record as changed.
    /// </summary>
    public int? DDL_Packages
    {
        get => _model.DDL_Packages;
        set
        {
            if (_model.DDL_Packages != value)
            {
                _model.DDL_Packages = value;
                DataChanged = true;
                OnPropertyChanged("DDL_Packages");
            }
        }
    }
    public decimal? DDL_PricingWeight
    {
        get => _model.DDL_PricingWeight;
        set
        {
            if (_model.DDL_PricingWeight != value)
            {
                _model.DDL_PricingWeight = value;
                DataChanged = true;
                OnPropertyChanged("DDL_PricingWeight");
            }
        }
    }
    public decimal? DDL_ExtraDimension1
    {
        get => _model.DDL_ExtraDimension1;
        set
        {
            if (_model.DDL_ExtraDimension1 != value)
            {
                _model.DDL_ExtraDimension1 = value;
                DataChanged = true;
                OnPropertyChanged("DDL_ExtraDimension1");
            }
        }
    }

    public decimal? DDL_ExtraDimension2
    {
        get => _model.DDL_ExtraDimension2;
        set
        {
            if (_model.DDL_ExtraDimension2 != value)
            {
                _model.DDL_ExtraDimension2 = value;
                DataChanged = true;
                OnPropertyChanged("DDL_ExtraDimension2");
            }
        }
    }

    public decimal? DDL_ExtraDimension3
    {
        get => _model.DDL_ExtraDimension3;
        set
        {
            if (_model.DDL_ExtraDimension3 != value)
            {
                _model.DDL_ExtraDimension3 = value;
                DataChanged = true;
                OnPropertyChanged("DDL_ExtraDimension3");
            }
        }
    }

    public decimal? DDL_ExtraDimension4
    {
        get => _model.DDL_ExtraDimension4;
        set
        {
            if (_model.DDL_ExtraDimension4 != value)
            {
                _model.DDL_ExtraDimension4 = value;
                DataChanged = true;
                OnPropertyChanged("DDL_ExtraDimension4");
            }
        }
    }

    public decimal? DDL_ExtraDimension5
    {
        get => _model.DDL_ExtraDimension5;
        set
        {
            if (_model.DDL_ExtraDimension5 != value)
            {
                _model.DDL_ExtraDimension5 = value;
                DataChanged = true;
                OnPropertyChanged("DDL_ExtraDimension5");
            }
        }
    }

    /// <summary>
    /// DateTime equality compares ticks only, so a value that differs only in Kind is not treated
    /// as a change.
    /// </summary>
    public DateTime DDL_LogTime
    {
        get => _model.DDL_LogTime; set
        {
            if (_model.DDL_LogTime != value)
            {
                _model.DDL_LogTime = value;
                DataChanged = true;
                OnPropertyChanged("DDL_LogTime");
            }
        }
    }

    public DeliveryDimensionLog(ICyritiaLogger cyritiaLogger) : base(cyritiaLogger, null)
    {
        // Always throws, so the factory's parameterless Create never returns an instance.
        throw new Exception("Do not use, only to allow generic");
    }

    public DeliveryDimensionLog(ICyritiaLogger cyritiaLogger, Delivery parent, Model.Order.DeliveryDimensionLog? model = null) : base(cyritiaLogger, parent)
    {
        if (model != null)
            Load(model);

        // The cast picks the typed overload for a null argument, and the call runs whether or not
        // a model was passed.
        this._model.SetOriginalValues((Model.Order.DeliveryDimensionLog)null);
    }

    /// <summary>
    /// Adds nothing beyond the base disposal.
    /// </summary>
    public override void Dispose()
    {
        base.Dispose();
    }

    internal override void Load(Model.Order.DeliveryDimensionLog model)
    {
        // Unlike the sibling classes, this leaves XXX_Id_Database unset.
        _model = model;
    }
}
