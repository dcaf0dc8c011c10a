using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Utility;
using PropertyChanged;
using System;
using Container = Cyritia.Main.Common.CacheItems.SelectableItems.Container;
using ContainerType = Cyritia.Main.Common.CacheItems.SelectableItems.ContainerType;

namespace Cyritia.Main.Order.Data;

/// <summary>
/// ContainerItem - This class is created for each container on a consignment, the delivery object keaps them in a list - called Containers.
/// The elements of this list are meant to be updated by changes made on the ShipmentPackage objects.
/// </summary>
[ClassAccess(Main.Model.Tables.AOB_AccessObject.Order_Shipment)]
public class ContainerItem : OrderDataItem<Model.Order.ContainerItem>
{
    protected readonly IFilteredListFactory _implementationV2FilteredListFactory;
    protected readonly Common.CacheItems.Implementation.IFilteredListFactory _implementationFilteredListFactory;
    protected readonly IContainerItemFactory _containerItemFactory;
    protected readonly ICache _cache;

    /// <summary>
    /// Parameterless-style constructor that exists only to satisfy generic constraints. It always
    /// throws after assigning its fields.
    /// </summary>
    public ContainerItem(ICyritiaLogger cyritiaLogger, IFilteredListFactory implementationV2FilteredListFactory, Common.CacheItems.Implementation.IFilteredListFactory implementationFilteredListFactory, IContainerItemFactory containerItemFactory, ICache cache) : this(cyritiaLogger, implementationV2FilteredListFactory, implementationFilteredListFactory, containerItemFactory, cache, null, null)
    {
        // Used by factory
        _implementationV2FilteredListFactory = implementationV2FilteredListFactory;
        _implementationFilteredListFactory = implementationFilteredListFactory;
        _containerItemFactory = containerItemFactory;
        _cache = cache;

        throw new Exception("Do not use, only to allow generic");
    }

    /// <summary>
    /// Represents an item associated with a delivery container and its specific attributes, including identifiers and
    /// configuration data.
    /// </summary>
    /// <param name="cyritiaLogger">The logger interface used for diagnostic and error reporting.</param>
    /// <param name="implementationV2FilteredListFactory">The filtered list factory instance for version 2, used to instantiate new item-based lists and filtering operations.</param>
    /// <param name="implementationFilteredListFactory">The legacy filtered list factory, used to retrieve and filter collections of associated entities.</param>
    /// <param name="containerItemFactory">The factory instance used to create container item objects and manage generated relationships.</param>
    /// <param name="cache">The cache interface for retrieving and storing system-wide data objects.</param>
    public ContainerItem(ICyritiaLogger cyritiaLogger, IFilteredListFactory implementationV2FilteredListFactory, Common.CacheItems.Implementation.IFilteredListFactory implementationFilteredListFactory, IContainerItemFactory containerItemFactory, ICache cache, Delivery parent, Model.Order.ContainerItem model = null) : base(cyritiaLogger, parent)
    {
        _implementationV2FilteredListFactory = implementationV2FilteredListFactory;
        _implementationFilteredListFactory = implementationFilteredListFactory;
        _containerItemFactory = containerItemFactory;
        _cache = cache;

        if (model != null)
        {
            Load(model);
        }
    }

    /// <summary>
    /// Stores the model and records the current id as the database id, so later changes to COI_Id
    /// can be compared against the loaded value.
    /// </summary>
    internal override void Load(Model.Order.ContainerItem model)
    {
        _model = model;
        XXX_Id_Database = XXX_Id;
    }

    public Delivery Delivery
    {
        get => Parent as Delivery;
        set => Parent = value;
    }

    public override int XXX_Id { get => COI_Id; set => COI_Id = value; }

    public override int OFF_Id { get => this._model.OFF_Id; set { if (this._model.OFF_Id != value) { this._model.OFF_Id = value; DataChanged = true; OnPropertyChanged(nameof(OFF_Id)); } } }
    public int COI_Id { get => this._model.COI_Id; set { if (this._model.COI_Id != value) { this._model.COI_Id = value; DataChanged = true; OnPropertyChanged(nameof(COI_Id)); } } }
    public int COI_DEL_Id { get => this._model.COI_DEL_Id; set { if (this._model.COI_DEL_Id != value) { this._model.COI_DEL_Id = value; DataChanged = true; OnPropertyChanged(nameof(COI_DEL_Id)); } } }
    /// <summary>
    /// Changing the container also notifies CON_Name and CON_ServiceDate, which are derived from
    /// it.
    /// </summary>
    public int COI_CON_Id { get => this._model.COI_CON_Id; set { if (this._model.COI_CON_Id != value) { this._model.COI_CON_Id = value; DataChanged = true; OnPropertyChanged(nameof(COI_CON_Id)); OnPropertyChanged(nameof(CON_Name)); OnPropertyChanged(nameof(CON_ServiceDate)); } } }
    public int COI_COT_Id { get => this._model.COI_COT_Id; set { if (this._model.COI_COT_Id != value) { this._model.COI_COT_Id = value; DataChanged = true; OnPropertyChanged(nameof(COI_COT_Id)); OnPropertyChanged(nameof(COT_Name)); } } }

    /// <summary>
    /// Zero means no container and shows the "None" term instead of a cache lookup.
    /// </summary>
    public string CON_Name => COI_CON_Id == 0 ? TerminologyProvider.GetTerminology("COMMON_CBO_None") : ((ICacheItemList)_cache.Containers).GetName(OFF_Id, COI_CON_Id);
    /// <summary>
    /// Zero means any container type and shows the "All" term.
    /// </summary>
    public string COT_Name => COI_COT_Id == 0 ? TerminologyProvider.GetTerminology("COMMON_CBO_All") : _cache.ContainerTypes.GetName(OFF_Id, COI_COT_Id);
    public DateTime? CON_ServiceDate => _cache.Containers.GetSingle(OFF_Id, COI_CON_Id, true)?.CON_ServiceDate;
    public ContainerItem MySelf => this;

    public ContainerItem Copy(Delivery target, CopyMode mode)
    {
        var copy = _containerItemFactory.Create(target);
        Copy(this, copy, mode);
        return copy;
    }

    /// <summary>
    /// NoActions is set while fields are copied and cleared at the end. If a setter throws, it
    /// remains set.
    /// </summary>
    public static void Copy(ContainerItem x, ContainerItem y, CopyMode mode)
    {
        y.NoActions = true;

        // Keyfield
        if (mode == CopyMode.Exact)
        {
            y.COI_Id = x.COI_Id;
            y.COI_DEL_Id = x.COI_DEL_Id;
        }
        else
        {
            y.COI_Id = 0;
            y.COI_DEL_Id = 0;
        }

        y.OFF_Id = x.OFF_Id;
        y.COI_CON_Id = x.COI_CON_Id;
        y.COI_COT_Id = x.COI_COT_Id;

        y.NoActions = false;
    }

    /// <summary>
    /// A change to the container or its type flags proof of delivery for resynchronisation. Other
    /// fields do not.
    /// </summary>
    internal SyncChanges CheckChanges()
    {
        var sc = new SyncChanges();
        var changes = _model.GetChanges<Model.Order.ContainerItem>();

        foreach (var change in changes)
        {
            switch (change.Name)
            {
                case nameof(ContainerItem.COI_CON_Id):
                case nameof(ContainerItem.COI_COT_Id):
                    sc.ProofOfDelivery = true;
                    break;
            }
        }
        return sc;
    }

    public bool FilterContainer(Container con)
    {
        // Container type zero accepts every container.
        if(this.COI_COT_Id == 0 || con.CON_COT_Id == this.COI_COT_Id)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Built once on first access. Later OFF_Id changes notify the UI but reuse the list built for
    /// the original office.
    /// </summary>
    Common.CacheItems.Implementation.FilteredList<ContainerType> _containerTypes;
    [DependsOn(nameof(OFF_Id))]
    public Common.CacheItems.Implementation.ListCollectionViewEx<ContainerType> ContainerTypes
    {
        get
        {
            if (_containerTypes == null)
            {
                _containerTypes = _implementationFilteredListFactory.Create<ContainerType>(OFF_Id, RefreshDataMessage.DataTypes.ContainerTypes);
                _cache.ContainerTypes.LoadSelectableItems(OFF_Id, Common.CacheItems.Implementation.SelectableItem.Types.ContainerTypes, _containerTypes);
            }
            return _containerTypes.View;
        }
    }

    FilteredList<Container, Model.Cache.Container> _containers;

    // Only show containers based off truck of the choosen container type
    [DependsOn(nameof(OFF_Id))]
    public ListCollectionViewEx<Container> Containers
    {
        // A new filtered list is built on every read. The previous one has its events cleared
        // before it is replaced, and the last one is cleared on Dispose.
        get
        {
            // Always update container list when COI_COT_Id change.
            // This also ensures that a new container of the same container type as the existing one, updates the list.
            _containers?.ClearEvents();
            _containers = _implementationV2FilteredListFactory.Create<Container, Model.Cache.Container>();
            _containers.Filter = CorrectContainerType;
            _cache.Containers.LoadSelectableItems(OFF_Id, Common.CacheItems.Implementation.SelectableItem.Types.Containers, _containers);
            return _containers.View;
        }
    }

    /// <summary>
    /// Same rule as FilterContainer: type zero matches every container, otherwise the container
    /// type must be equal.
    /// </summary>
    public bool CorrectContainerType(Container x)
    {
        if (this.COI_COT_Id.Equals(0))
        {
            return true;
        }
        else if (x.CON_COT_Id == this.COI_COT_Id)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Detaches event handlers from the cached lists so the item can be released.
    /// </summary>
    public override void Dispose()
    {
        base.Dispose();

        if (_containerTypes != null)
        {
            _containerTypes.ClearEvents();
        }
        if (_containers != null)
        {
            _containers.ClearEvents();
        }
    }
}

public class ContainerItemFactory : IContainerItemFactory
{
    readonly ICyritiaLogger _cyritiaLogger;
    readonly Lazy<IFilteredListFactory> _implementationV2FilteredListFactory;
    readonly Lazy<Common.CacheItems.Implementation.IFilteredListFactory> _implementationFilteredListFactory;
    readonly ICache _cache;

    public ContainerItemFactory(ICyritiaLogger cyritiaLogger, Lazy<IFilteredListFactory> implementationV2FilteredListFactory, Lazy<Common.CacheItems.Implementation.IFilteredListFactory> implementationFilteredListFactory, ICache cache)
    {
        _cyritiaLogger = cyritiaLogger;
        _implementationV2FilteredListFactory = implementationV2FilteredListFactory;
        _implementationFilteredListFactory = implementationFilteredListFactory;
        _cache = cache;
    }

    /// <summary>
    /// Goes through the throwing constructor, so this overload always raises an exception.
    /// </summary>
    public ContainerItem Create()
    {
        return new ContainerItem(_cyritiaLogger, _implementationV2FilteredListFactory.Value, _implementationFilteredListFactory.Value, this, _cache);
    }

    public ContainerItem Create(Delivery parent, Model.Order.ContainerItem model = null)
    {
        return new ContainerItem(_cyritiaLogger, _implementationV2FilteredListFactory.Value, _implementationFilteredListFactory.Value, this, _cache, parent, model);
    }
}
