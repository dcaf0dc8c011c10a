/*
 * Records a correction to one package's weight or dimensions. StoreOriginalValues copies the
 * package's and the delivery's current figures into the model before the package is changed. The
 * corrected values and the new pricing weight and price are then set through change-tracked
 * setters. Save stores the row through IOrderDataStructure and reports failure as false, logging
 * the ErrorSavingException that SaveToDB throws when the data source returns id 0. The package and
 * delivery are only held for StoreOriginalValues; the model is what gets saved.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.Data;

/// <summary>
/// A weight or dimension correction to one package of a delivery. It keeps the package and order
/// values from before the correction, and the pricing weight and price before and after.
/// </summary>
public class PackageWeightCorrection : OrderDataItem<Cyritia.Main.Model.Order.PackageWeightCorrection>
{
    protected readonly IOrderDataStructure _orderDataStructureDataSource;

    /// <summary>
    /// The model is never null after construction: a new empty model is used when none is given,
    /// and a given one also goes through Load to record its database id.
    /// </summary>
    public PackageWeightCorrection(IOrderDataStructure orderDataStructureDataSource, ICyritiaLogger cyritiaLogger, Delivery parent = null, Package? package = null, Cyritia.Main.Model.Order.PackageWeightCorrection? model = null)
        : base(cyritiaLogger, parent)
    {
        _orderDataStructureDataSource = orderDataStructureDataSource;
        Package = package;
        _model = model ?? new Cyritia.Main.Model.Order.PackageWeightCorrection();
        if (model != null)
        {
            Load(model);
        }
    }

    /// <summary>
    /// Replaces the model without raising changes and stores PWC_Id as XXX_Id_Database.
    /// </summary>
    internal override void Load(Cyritia.Main.Model.Order.PackageWeightCorrection model)
    {
        _model = model;
        XXX_Id_Database = XXX_Id;
    }

    public Delivery Delivery => Parent as Delivery;

    /// <summary>
    /// Not part of the model, so it is not saved. StoreOriginalValues needs it set, because it
    /// reads every original package value from it.
    /// </summary>
    public Package Package { get; set; }

    public override int XXX_Id { get => PWC_Id; set => PWC_Id = value; }

    public override int OFF_Id
    {
        get { return _model.OFF_Id; }
        set { if (_model.OFF_Id != value) { _model.OFF_Id = value; DataChanged = true; OnPropertyChanged(nameof(OFF_Id)); } }
    }

    public int PWC_Id
    {
        get { return _model.PWC_Id; }
        set { if (_model.PWC_Id != value) { _model.PWC_Id = value; DataChanged = true; OnPropertyChanged(nameof(PWC_Id)); } }
    }

    public int PWC_PAC_Id
    {
        get { return _model.PWC_PAC_Id; }
        set { if (_model.PWC_PAC_Id != value) { _model.PWC_PAC_Id = value; DataChanged = true; OnPropertyChanged(nameof(PWC_PAC_Id)); } }
    }

    public int PWC_USR_Id
    {
        get { return _model.PWC_USR_Id; }
        set { if (_model.PWC_USR_Id != value) { _model.PWC_USR_Id = value; DataChanged = true; OnPropertyChanged(nameof(PWC_USR_Id)); } }
    }

    public decimal? PWC_Weight
    {
        get { return _model.PWC_Weight; }
        set { if (_model.PWC_Weight != value) { _model.PWC_Weight = value; DataChanged = true; OnPropertyChanged(nameof(PWC_Weight)); } }
    }

    public decimal? PWC_Volume
    {
        get { return _model.PWC_Volume; }
        set { if (_model.PWC_Volume != value) { _model.PWC_Volume = value; DataChanged = true; OnPropertyChanged(nameof(PWC_Volume)); } }
    }

    public decimal? PWC_LoadMeter
    {
        get { return _model.PWC_LoadMeter; }
        set { if (_model.PWC_LoadMeter != value) { _model.PWC_LoadMeter = value; DataChanged = true; OnPropertyChanged(nameof(PWC_LoadMeter)); } }
    }

    public decimal? PWC_Area
    {
        get { return _model.PWC_Area; }
        set { if (_model.PWC_Area != value) { _model.PWC_Area = value; DataChanged = true; OnPropertyChanged(nameof(PWC_Area)); } }
    }

    public decimal? PWC_Height
    {
        get { return _model.PWC_Height; }
        set { if (_model.PWC_Height != value) { _model.PWC_Height = value; DataChanged = true; OnPropertyChanged(nameof(PWC_Height)); } }
    }

    public decimal? PWC_Width
    {
        get { return _model.PWC_Width; }
        set { if (_model.PWC_Width != value) { _model.PWC_Width = value; DataChanged = true; OnPropertyChanged(nameof(PWC_Width)); } }
    }

    public decimal? PWC_Depth
    {
        get { return _model.PWC_Depth; }
        set { if (_model.PWC_Depth != value) { _model.PWC_Depth = value; DataChanged = true; OnPropertyChanged(nameof(PWC_Depth)); } }
    }

    /// <summary>
    /// The original pricing weight and price are read-only here; only StoreOriginalValues fills
    /// them, by writing the model directly.
    /// </summary>
    public decimal? PWC_OriginalOrderPricingWeight => _model.PWC_OriginalOrderPricingWeight;

    public decimal? PWC_OriginalOrderPrice => _model.PWC_OriginalOrderPrice;

    public decimal? PWC_NewOrderPrice
    {
        get { return _model.PWC_NewOrderPrice; }
        set { if (_model.PWC_NewOrderPrice != value) { _model.PWC_NewOrderPrice = value; DataChanged = true; OnPropertyChanged(nameof(PWC_NewOrderPrice)); } }
    }

    public decimal? PWC_NewOrderPricingWeight
    {
        get { return _model.PWC_NewOrderPricingWeight; }
        set { if (_model.PWC_NewOrderPricingWeight != value) { _model.PWC_NewOrderPricingWeight = value; DataChanged = true; OnPropertyChanged(nameof(PWC_NewOrderPricingWeight)); } }
    }

    /// <summary>
    /// Keeps the package and order values as they stand before the correction is applied; called
    /// before the package fields change.
    /// </summary>
    public void StoreOriginalValues()
    {
        // OFF_Id goes through its setter, so it marks DataChanged when it differs. The original
        // values below are written into the model directly and raise no change. Package, Delivery
        // and Delivery.DeliveryPrice must all be set, since each is read without a null check.
        OFF_Id = Package.OFF_Id;
        _model.PWC_OriginalPackageWeight = Package.PAC_Weight;
        _model.PWC_OriginalPackageVolume = Package.PAC_Volume;
        _model.PWC_OriginalPackageLoadMeter = Package.PAC_LoadMeter;
        _model.PWC_OriginalPackageArea = Package.PAC_Area;
        _model.PWC_OriginalPackageHeight = Package.PAC_Height;
        _model.PWC_OriginalPackageWidth = Package.PAC_Width;
        _model.PWC_OriginalPackageDepth = Package.PAC_Depth;
        _model.PWC_OriginalOrderCalculatedWeight = Delivery.DEL_CalculatedWeight;
        _model.PWC_OriginalOrderCalculatedVolume = Delivery.DEL_CalculatedVolume;
        _model.PWC_OriginalOrderCalculatedLoadMeter = Delivery.DEL_CalculatedLoadMeter;
        _model.PWC_OriginalOrderCalculatedArea = Delivery.DEL_CalculatedArea;
        _model.PWC_OriginalOrderPricingWeight = Delivery.DEL_PricingWeight;
        // Only the standard delivery price is kept as the original order price.
        _model.PWC_OriginalOrderPrice = Delivery.DeliveryPrice.DeliveryPrice_Standard;
    }

    /// <summary>
    /// Catches only ErrorSavingException, logs it and returns false. Any other exception from the
    /// data source reaches the caller.
    /// </summary>
    public bool Save()
    {
        try
        {
            SaveToDB();
            return true;
        }
        catch (ErrorSavingException ex)
        {
            _cyritiaLogger.LogError(ex, string.Empty);
            return false;
        }
    }

    internal void SaveToDB()
    {
        // The returned id goes through the PWC_Id setter. On failure PWC_Id therefore becomes 0
        // before the exception is thrown, in place of any earlier id.
        PWC_Id = _orderDataStructureDataSource.SavePackageWeightCorrection(OFF_Id, _model);
        if (PWC_Id == 0)
            throw new ErrorSavingException(true, "SavePackageWeightCorrection");
    }
}
