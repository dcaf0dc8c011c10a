/*
 * Wraps an external credit record that belongs to a Delivery so that edits can be tracked and
 * saved. ExternalCreditDataFactory gives each new ExternalCreditData its injected data source,
 * logger and cache, and passes itself along so that Copy can create new instances under another
 * delivery. A model setter writes only when the value really changes, then sets DataChanged and
 * raises a property notification. Load instead swaps the model in without flagging any change.
 * Save writes through the order data source and logs a failed save before returning false, while
 * Copy moves field values between instances with NoActions raised for the duration.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.Utility;
using Office = Cyritia.Main.Common.CacheItems.SelectableItems.Office;

namespace Cyritia.Main.Order.Data;

public class ExternalCreditDataFactory : IExternalCreditDataFactory
{
    private readonly IOrderDataStructure _orderDataStructureDataSource;
    private readonly ICyritiaLogger _cyritiaLogger;
    private readonly ICache _cache;
    public ExternalCreditDataFactory(IOrderDataStructure orderDataStructureDataSource, ICyritiaLogger cyritiaLogger, ICache cache)
    {
        _orderDataStructureDataSource = orderDataStructureDataSource;
        _cyritiaLogger = cyritiaLogger;
        _cache = cache;
    }
    /// <summary>
    /// This overload goes through the four-argument constructor, which throws on every call, so
    /// only the overload taking a Delivery yields an instance.
    /// </summary>
    public ExternalCreditData Create()
    {
        return new ExternalCreditData(this, _orderDataStructureDataSource, _cyritiaLogger, _cache);
    }
    public ExternalCreditData Create(Delivery parent, Model.Order.ExternalCreditData? model = null)
    {
        return new ExternalCreditData(this, _orderDataStructureDataSource, _cyritiaLogger, _cache, parent, model);
    }
}
[ClassAccess(AOB_AccessObject.Exparo_CarrierOrderEdit)]
public class ExternalCreditData : OrderDataItem<Model.Order.ExternalCreditData>
{
    protected readonly IExternalCreditDataFactory _externalCreditDataFactory;
    protected readonly ICache _cache;
    protected readonly IOrderDataStructure _orderDataStructureDataSource;
    #region Constructors
    /// <summary>
    /// Throws on every call, so a usable instance always needs the dependencies and a parent
    /// supplied through the full constructor.
    /// </summary>
    public ExternalCreditData() : base(null!, null!)
    {
        throw new InvalidOperationException("Do not use, only to allow generic");
    }
    /// <summary>
    /// This constructor is only intended for internal usage and for the initiation of one instance. (Will throw exception). It does something stupit, if somebody uses it. It still needs to be public in order to allow for generic typing in the base GLR-classes.
    /// </summary>
    /// <exception cref="Exception">Always</exception>
    public ExternalCreditData(IExternalCreditDataFactory externalCreditDataFactory, IOrderDataStructure orderDataStructureDataSource, ICyritiaLogger cyritiaLogger, ICache cache) : this(externalCreditDataFactory, orderDataStructureDataSource, cyritiaLogger, cache, null!, null)
    {
        // By this point the chained constructor has already run with a null parent and no model,
        // so these assignments repeat its work just before the throw.
        _externalCreditDataFactory = externalCreditDataFactory;
        _orderDataStructureDataSource = orderDataStructureDataSource;
        _cache = cache;
        throw new System.Exception("Do not use, only to allow generic");
    }
    public ExternalCreditData(IExternalCreditDataFactory externalCreditDataFactory, IOrderDataStructure orderDataStructureDataSource, 
        ICyritiaLogger cyritiaLogger, ICache cache, Delivery parent, Model.Order.ExternalCreditData? model = default) : base(cyritiaLogger, parent)
    {
        _externalCreditDataFactory = externalCreditDataFactory;
        _orderDataStructureDataSource = orderDataStructureDataSource;
        _cache = cache;
        // The office id is taken from the parent delivery, and a null parent leaves OFF_Id as it
        // was.
        if (parent != null) OFF_Id = parent.OFF_Id;

        // A supplied model is adopted through Load, which also records its stored id, and without
        // one a blank model is created so the getters have something to read.
        if (model != null)
            Load(model);
        else
            _model = new Model.Order.ExternalCreditData();
    }


    #endregion Constructors

    #region ModelProperties
    /// <summary>
    /// Yields null when the parent is not a Delivery, and setting it replaces the base parent.
    /// </summary>
    public Delivery? Delivery { get { return Parent as Delivery; } set { Parent = value; } }

    /// <summary>
    /// The base class's generic id maps straight onto ECD_Id, so setting either one changes the
    /// same model field.
    /// </summary>
    public override int XXX_Id { get { return ECD_Id; } set { ECD_Id = value; } }
    public override int OFF_Id
    {
        get { return _model.OFF_Id; }
        set { if (_model.OFF_Id != value) { _model.OFF_Id = value; DataChanged = true; OnPropertyChanged(); } }
    }

    public int ECD_Id
    {
        get { return _model.ECD_Id; }
        set { if (_model.ECD_Id != value) { _model.ECD_Id = value; DataChanged = true; OnPropertyChanged(); } }
    }
    public int ECD_DEL_Id
    {
        get { return _model.ECD_DEL_Id; }
        set { if (_model.ECD_DEL_Id != value) { _model.ECD_DEL_Id = value; DataChanged = true; OnPropertyChanged(); } }
    }
    public string ECD_ExternalId
    {
        get { return _model.ECD_ExternalId; }
        set { if (_model.ECD_ExternalId != value) { _model.ECD_ExternalId = value; DataChanged = true; OnPropertyChanged(); } }
    }
    public string ECD_ExternalSubId
    {
        get { return _model.ECD_ExternalSubId; }
        set { if (_model.ECD_ExternalSubId != value) { _model.ECD_ExternalSubId = value; DataChanged = true; OnPropertyChanged(); } }
    }
    /// <summary>
    /// A null stored value reads as 0, and setting 0 while it is null counts as no change, so the
    /// model keeps null rather than storing 0.
    /// </summary>
    public int ECD_ExternalResourceCreditingUnitId
    {
        get { return _model.ECD_ExternalResourceCreditingUnitId ?? 0; }
        set { if ((_model.ECD_ExternalResourceCreditingUnitId ?? 0) != value) {_model.ECD_ExternalResourceCreditingUnitId = value; DataChanged = true; OnPropertyChanged(); } }
    }
    public string ECD_ExternalOrderNumber
    {
        get { return _model.ECD_ExternalOrderNumber; }
        set { if (_model.ECD_ExternalOrderNumber != value) { _model.ECD_ExternalOrderNumber = value; DataChanged = true; OnPropertyChanged(); } }
    }
    public string ECD_FreightBill
    {
        get { return _model.ECD_FreightBill; }
        set { if (_model.ECD_FreightBill != value) { _model.ECD_FreightBill = value; DataChanged = true; OnPropertyChanged(); } }
    }
    public string ECD_Number
    {
        get { return _model.ECD_Number; }
        set { if (_model.ECD_Number != value) { _model.ECD_Number = value; DataChanged = true; OnPropertyChanged(); } }
    }
    public DateTime ECD_Date
    {
        get { return _model.ECD_Date; }
        set { if (_model.ECD_Date != value) { _model.ECD_Date = value; DataChanged = true; OnPropertyChanged(); } }
    }
    public decimal ECD_Amount
    {
        get { return _model.ECD_Amount; }
        // Only a real change to the amount triggers CalculateExternalCredit, and it runs after the
        // change notification has been raised.
        set { if (_model.ECD_Amount != value) { _model.ECD_Amount = value; DataChanged = true; OnPropertyChanged(); CalculateExternalCredit(); } }
    }
    public DateTime ECD_CreateTime
    {
        get { return _model.ECD_CreateTime; }
        set { if (_model.ECD_CreateTime != value) { _model.ECD_CreateTime = value; DataChanged = true; OnPropertyChanged(); } }
    }

    #endregion ModelProperties
    public Office? Office
    {
        get
        {
            // An OFF_Id of 0 means no office is set, so the cache is not queried at all.
            if (OFF_Id == 0)
                return null;
            return _cache.Offices.GetSingle(OFF_Id);
        }
    }

    internal override void Load(Model.Order.ExternalCreditData model)
    {
        // Replacing the model directly skips the setters, so loading never sets DataChanged or
        // raises notifications, and XXX_Id_Database records the id as it came from storage.
        _model = model;
        XXX_Id_Database = XXX_Id;
    }

    [MethodAccess(ACL_AccessLevel.Save)]
    internal void SaveToDB()
    {
        // The data source returns the stored id, and 0 is treated as a failed save. Assigning a
        // new id through the setter also marks the record as changed.
        ECD_Id = _orderDataStructureDataSource.SaveExternalCreditData(_model);
        if (ECD_Id == 0)
            throw new ErrorSavingException(true, "SaveExternalCreditData");
    }

    /// <summary>
    /// Only ErrorSavingException is turned into a logged false result, and any other exception from
    /// the data source passes to the caller.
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
            _cyritiaLogger.LogError(ex);
            return false;
        }
    }

    public ExternalCreditData Copy(Delivery target, CopyMode mode)
    {
        // The factory creates a blank instance under the target delivery with the target's OFF_Id,
        // and the static Copy then overwrites that id with the source's.
        var copy = _externalCreditDataFactory.Create(target);
        Copy(this, copy, mode);
        return copy;
    }
    public static void Copy(ExternalCreditData x, ExternalCreditData y, CopyMode mode)
    {
        // NoActions stays set while the fields are assigned one by one and is cleared after the
        // last one.
        y.NoActions = true;
        y.OFF_Id = x.OFF_Id;
        // The record id is copied too, so the copy refers to the same ECD_Id as its source.
        y.ECD_Id = x.ECD_Id;
        y.ECD_DEL_Id = x.ECD_DEL_Id;
        y.ECD_ExternalId = x.ECD_ExternalId;
        y.ECD_ExternalSubId = x.ECD_ExternalSubId;
        y.ECD_ExternalResourceCreditingUnitId = x.ECD_ExternalResourceCreditingUnitId;
        y.ECD_ExternalOrderNumber = x.ECD_ExternalOrderNumber;
        y.ECD_FreightBill = x.ECD_FreightBill;
        y.ECD_Number = x.ECD_Number;
        y.ECD_Date = x.ECD_Date;
        // ECD_CreateTime is not copied, so the target keeps its own creation time.
        y.ECD_Amount = x.ECD_Amount;

        y.NoActions = false;
    }
}
