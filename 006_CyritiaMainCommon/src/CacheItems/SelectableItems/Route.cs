/*
 * Wraps one cached route record so its fields can be bound and watched for changes. GetData asks
 * the cache data source for route results by office and id list. Load then copies a
 * Model.Cache.Route into the item through private setters. Most setters write straight into the
 * base class's _model, while the id, name and active flag live in base fields. Each setter raises
 * PropertyChanged only when the value really changes. The RouteRouteGroups, RouteServiceTypes and
 * RouteStatusRules lists, and BelongsToRouteGroup, query the injected ICache with the item's
 * OFF_Id and ROU_Id, so those lists only make sense after Load has set both values.
 */
using NodaTime;
using Cyritia.Main.Common.CacheItems.DataItems;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Server.Interfaces;

namespace Cyritia.Main.Common.CacheItems.SelectableItems;

public class Route : CacheItem<Model.Cache.Route>
{
    /// <summary>
    /// Set once by the constructor. Each of the three relation lists reads from it on every access.
    /// </summary>
    protected readonly ICache _cache;

    /// <summary>
    /// Backing field for Header. Load never assigns it, so it changes only through the protected
    /// setter.
    /// </summary>
    private string _header;

    /// <summary>
    /// Stored in the base Id, not in _model, but the change notification is raised under the name
    /// ROU_Id, not Id.
    /// </summary>
    public int ROU_Id
    {
        get => this.Id;
        private set
        {
            if (this.Id != value)
            {
                this.Id = value;
                this.OnPropertyChanged(nameof(this.ROU_Id));
            }
        }
    }

    /// <summary>
    /// This property sets the pattern for every model-backed property below: get and set go
    /// straight to _model, so _model must exist before any setter runs. The setter raises
    /// PropertyChanged only when the value differs. For example, loading ROU_ROT_Id 4 over an
    /// existing 4 raises nothing, while 4 to 5 raises exactly one event.
    /// </summary>
    public int ROU_ROT_Id
    {
        get => this._model.ROU_ROT_Id;
        private set
        {
            if (this._model.ROU_ROT_Id != value)
            {
                this._model.ROU_ROT_Id = value;
                this.OnPropertyChanged(nameof(this.ROU_ROT_Id));
            }
        }
    }

    public int ROU_REG_Id
    {
        get => this._model.ROU_REG_Id;
        private set
        {
            if (this._model.ROU_REG_Id != value)
            {
                this._model.ROU_REG_Id = value;
                this.OnPropertyChanged(nameof(this.ROU_REG_Id));
            }
        }
    }
    public int ROU_PST_Id
    {
        get => this._model.ROU_PST_Id;
        private set
        {
            if (this._model.ROU_PST_Id != value)
            {
                this._model.ROU_PST_Id = value;
                this.OnPropertyChanged(nameof(this.ROU_PST_Id));
            }
        }
    }
    /// <summary>
    /// The next fifteen properties form three groups, suffixed Pickup, LineHaul and Delivery. Each
    /// group repeats the same five STS, OFF, EMP, VHC and SCO ids.
    /// </summary>
    public int ROU_STS_Id_Pickup
    {
        get => this._model.ROU_STS_Id_Pickup;
        private set
        {
            if (this._model.ROU_STS_Id_Pickup != value)
            {
                this._model.ROU_STS_Id_Pickup = value;
                this.OnPropertyChanged(nameof(this.ROU_STS_Id_Pickup));
            }
        }
    }
    public int ROU_OFF_Id_Pickup
    {
        get => this._model.ROU_OFF_Id_Pickup;
        private set
        {
            if (this._model.ROU_OFF_Id_Pickup != value)
            {
                this._model.ROU_OFF_Id_Pickup = value;
                this.OnPropertyChanged(nameof(this.ROU_OFF_Id_Pickup));
            }
        }
    }
    public int ROU_EMP_Id_Pickup
    {
        get => this._model.ROU_EMP_Id_Pickup;
        private set
        {
            if (this._model.ROU_EMP_Id_Pickup != value)
            {
                this._model.ROU_EMP_Id_Pickup = value;
                this.OnPropertyChanged(nameof(this.ROU_EMP_Id_Pickup));
            }
        }
    }
    public int ROU_VHC_Id_Pickup
    {
        get => this._model.ROU_VHC_Id_Pickup;
        private set
        {
            if (this._model.ROU_VHC_Id_Pickup != value)
            {
                this._model.ROU_VHC_Id_Pickup = value;
                this.OnPropertyChanged(nameof(this.ROU_VHC_Id_Pickup));
            }
        }
    }
    public int ROU_SCO_Id_Pickup
    {
        get => this._model.ROU_SCO_Id_Pickup;
        private set
        {
            if (this._model.ROU_SCO_Id_Pickup != value)
            {
                this._model.ROU_SCO_Id_Pickup = value;
                this.OnPropertyChanged(nameof(this.ROU_SCO_Id_Pickup));
            }
        }
    }
    public int ROU_STS_Id_LineHaul
    {
        get => this._model.ROU_STS_Id_LineHaul;
        private set
        {
            if (this._model.ROU_STS_Id_LineHaul != value)
            {
                this._model.ROU_STS_Id_LineHaul = value;
                this.OnPropertyChanged(nameof(this.ROU_STS_Id_LineHaul));
            }
        }
    }
    public int ROU_OFF_Id_LineHaul
    {
        get => this._model.ROU_OFF_Id_LineHaul;
        private set
        {
            if (this._model.ROU_OFF_Id_LineHaul != value)
            {
                this._model.ROU_OFF_Id_LineHaul = value;
                this.OnPropertyChanged(nameof(this.ROU_OFF_Id_LineHaul));
            }
        }
    }
    public int ROU_EMP_Id_LineHaul
    {
        get => this._model.ROU_EMP_Id_LineHaul;
        private set
        {
            if (this._model.ROU_EMP_Id_LineHaul != value)
            {
                this._model.ROU_EMP_Id_LineHaul = value;
                this.OnPropertyChanged(nameof(this.ROU_EMP_Id_LineHaul));
            }
        }
    }
    public int ROU_VHC_Id_LineHaul
    {
        get => this._model.ROU_VHC_Id_LineHaul;
        private set
        {
            if (this._model.ROU_VHC_Id_LineHaul != value)
            {
                this._model.ROU_VHC_Id_LineHaul = value;
                this.OnPropertyChanged(nameof(this.ROU_VHC_Id_LineHaul));
            }
        }
    }
    public int ROU_SCO_Id_LineHaul
    {
        get => this._model.ROU_SCO_Id_LineHaul;
        private set
        {
            if (this._model.ROU_SCO_Id_LineHaul != value)
            {
                this._model.ROU_SCO_Id_LineHaul = value;
                this.OnPropertyChanged(nameof(this.ROU_SCO_Id_LineHaul));
            }
        }
    }
    public int ROU_STS_Id_Delivery
    {
        get => this._model.ROU_STS_Id_Delivery;
        private set
        {
            if (this._model.ROU_STS_Id_Delivery != value)
            {
                this._model.ROU_STS_Id_Delivery = value;
                this.OnPropertyChanged(nameof(this.ROU_STS_Id_Delivery));
            }
        }
    }
    public int ROU_OFF_Id_Delivery
    {
        get => this._model.ROU_OFF_Id_Delivery;
        private set
        {
            if (this._model.ROU_OFF_Id_Delivery != value)
            {
                this._model.ROU_OFF_Id_Delivery = value;
                this.OnPropertyChanged(nameof(this.ROU_OFF_Id_Delivery));
            }
        }
    }
    public int ROU_EMP_Id_Delivery
    {
        get => this._model.ROU_EMP_Id_Delivery;
        private set
        {
            if (this._model.ROU_EMP_Id_Delivery != value)
            {
                this._model.ROU_EMP_Id_Delivery = value;
                this.OnPropertyChanged(nameof(this.ROU_EMP_Id_Delivery));
            }
        }
    }
    public int ROU_VHC_Id_Delivery
    {
        get => this._model.ROU_VHC_Id_Delivery;
        private set
        {
            if (this._model.ROU_VHC_Id_Delivery != value)
            {
                this._model.ROU_VHC_Id_Delivery = value;
                this.OnPropertyChanged(nameof(this.ROU_VHC_Id_Delivery));
            }
        }
    }
    public int ROU_SCO_Id_Delivery
    {
        get => this._model.ROU_SCO_Id_Delivery;
        private set
        {
            if (this._model.ROU_SCO_Id_Delivery != value)
            {
                this._model.ROU_SCO_Id_Delivery = value;
                this.OnPropertyChanged(nameof(this.ROU_SCO_Id_Delivery));
            }
        }
    }
    public int ROU_MaxCapacity
    {
        get => this._model.ROU_MaxCapacity;
        private set
        {
            if (this._model.ROU_MaxCapacity != value)
            {
                this._model.ROU_MaxCapacity = value;
                this.OnPropertyChanged(nameof(this.ROU_MaxCapacity));
            }
        }
    }
    public bool ROU_ScheduledTemplate
    {
        get => this._model.ROU_ScheduledTemplate;
        private set
        {
            if (this._model.ROU_ScheduledTemplate != value)
            {
                this._model.ROU_ScheduledTemplate = value;
                this.OnPropertyChanged(nameof(this.ROU_ScheduledTemplate));
            }
        }
    }
    public int ROU_SharingPoints
    {
        get => this._model.ROU_SharingPoints;
        private set
        {
            if (this._model.ROU_SharingPoints != value)
            {
                this._model.ROU_SharingPoints = value;
                this.OnPropertyChanged(nameof(this.ROU_SharingPoints));
            }
        }
    }
    /// <summary>
    /// LocalDate is a NodaTime value type, so != compares the date values themselves and not
    /// references.
    /// </summary>
    public LocalDate ROU_Date
    {
        get => this._model.ROU_Date;
        private set
        {
            if (this._model.ROU_Date != value)
            {
                this._model.ROU_Date = value;
                this.OnPropertyChanged(nameof(this.ROU_Date));
            }
        }
    }
    public bool ROU_BlockScanIfNotAlreadyAssigned
    {
        get => this._model.ROU_BlockScanIfNotAlreadyAssigned;
        private set
        {
            if (this._model.ROU_BlockScanIfNotAlreadyAssigned != value)
            {
                this._model.ROU_BlockScanIfNotAlreadyAssigned = value;
                this.OnPropertyChanged(nameof(this.ROU_BlockScanIfNotAlreadyAssigned));
            }
        }
    }
    public bool ROU_SpecificDeliveryOptionsOnly
    {
        get => this._model.ROU_SpecificDeliveryOptionsOnly;
        private set
        {
            if (this._model.ROU_SpecificDeliveryOptionsOnly != value)
            {
                this._model.ROU_SpecificDeliveryOptionsOnly = value;
                this.OnPropertyChanged(nameof(this.ROU_SpecificDeliveryOptionsOnly));
            }
        }
    }
    /// <summary>
    /// This is the only property in this class with a public setter, so code outside the item can
    /// change it after Load. The change still goes into _model and still raises PropertyChanged.
    /// </summary>
    public bool ROU_MovePlusDaysToNextValidDay
    {
        get => this._model.ROU_MovePlusDaysToNextValidDay;
        set
        {
            if (this._model.ROU_MovePlusDaysToNextValidDay != value)
            {
                this._model.ROU_MovePlusDaysToNextValidDay = value;
                this.OnPropertyChanged(nameof(this.ROU_MovePlusDaysToNextValidDay));
            }
        }
    }
    /// <summary>
    /// Backed by the base Name, which Load fills from model.Name.
    /// </summary>
    public string ROU_Name
    {
        get => this.Name;
        private set
        {
            if (this.Name != value)
            {
                this.Name = value;
                this.OnPropertyChanged(nameof(this.ROU_Name));
            }
        }
    }

    /// <summary>
    /// Overrides the base Header with a local backing field. Unlike the other properties, it is not
    /// copied from the model.
    /// </summary>
    public override string Header
    {
        get => this._header;
        protected set
        {
            if (this._header != value)
            {
                this._header = value;
                this.OnPropertyChanged(nameof(this.Header));
            }
        }
    }

    /// <summary>
    /// String != compares contents, so going from null to an empty string counts as a change and
    /// raises an event.
    /// </summary>
    public string ROU_SortingCode
    {
        get => this._model.ROU_SortingCode;
        private set
        {
            if (this._model.ROU_SortingCode != value)
            {
                this._model.ROU_SortingCode = value;
                this.OnPropertyChanged(nameof(this.ROU_SortingCode));
            }
        }
    }
    public string ROU_Descr
    {
        get => this._model.ROU_Descr;
        private set
        {
            if (this._model.ROU_Descr != value)
            {
                this._model.ROU_Descr = value;
                this.OnPropertyChanged(nameof(this.ROU_Descr));
            }
        }
    }
    /// <summary>
    /// Backed by the base Active flag, which Load fills from model.IsActive.
    /// </summary>
    public bool ROU_Active
    {
        get => this.Active;
        private set
        {
            if (this.Active != value)
            {
                this.Active = value;
                this.OnPropertyChanged(nameof(this.ROU_Active));
            }
        }
    }

    /// <summary>
    /// The result depends only on the office and the requested ids. parentIds is accepted for the
    /// override signature but is not passed on.
    /// </summary>
    public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
    {
        return cacheDataSource.GetRoutes(OFF_Id, ids);
    }

    /// <summary>
    /// OFF_Id is assigned first, and both it and ROU_Id must be set before the relation lists are
    /// read, because those lists query the cache with these two values. Each assignment goes
    /// through a setter, so reloading the same model raises no events, and only the fields that
    /// really changed notify. Header is left untouched.
    /// </summary>
    public override void Load(Model.Cache.Route model)
    {
        this.OFF_Id = model.OFF_Id;
        this.ROU_Id = model.Id;
        this.ROU_ROT_Id = model.ROU_ROT_Id;
        this.ROU_REG_Id = model.ROU_REG_Id;
        this.ROU_PST_Id = model.ROU_PST_Id;
        this.ROU_STS_Id_Pickup = model.ROU_STS_Id_Pickup;
        this.ROU_OFF_Id_Pickup = model.ROU_OFF_Id_Pickup;
        this.ROU_EMP_Id_Pickup = model.ROU_EMP_Id_Pickup;
        this.ROU_VHC_Id_Pickup = model.ROU_VHC_Id_Pickup;
        this.ROU_SCO_Id_Pickup = model.ROU_SCO_Id_Pickup;
        this.ROU_STS_Id_LineHaul = model.ROU_STS_Id_LineHaul;
        this.ROU_OFF_Id_LineHaul = model.ROU_OFF_Id_LineHaul;
        this.ROU_EMP_Id_LineHaul = model.ROU_EMP_Id_LineHaul;
        this.ROU_VHC_Id_LineHaul = model.ROU_VHC_Id_LineHaul;
        this.ROU_SCO_Id_LineHaul = model.ROU_SCO_Id_LineHaul;
        this.ROU_STS_Id_Delivery = model.ROU_STS_Id_Delivery;
        this.ROU_OFF_Id_Delivery = model.ROU_OFF_Id_Delivery;
        this.ROU_EMP_Id_Delivery = model.ROU_EMP_Id_Delivery;
        this.ROU_VHC_Id_Delivery = model.ROU_VHC_Id_Delivery;
        this.ROU_SCO_Id_Delivery = model.ROU_SCO_Id_Delivery;
        this.ROU_MaxCapacity = model.ROU_MaxCapacity;
        this.ROU_ScheduledTemplate = model.ROU_ScheduledTemplate;
        this.ROU_BlockScanIfNotAlreadyAssigned = model.ROU_BlockScanIfNotAlreadyAssigned;
        this.ROU_SpecificDeliveryOptionsOnly = model.ROU_SpecificDeliveryOptionsOnly;
        this.ROU_MovePlusDaysToNextValidDay = model.ROU_MovePlusDaysToNextValidDay;
        this.ROU_SharingPoints = model.ROU_SharingPoints;
        this.ROU_Date = model.ROU_Date;
        this.ROU_Name = model.Name;
        this.ROU_SortingCode = model.ROU_SortingCode;
        this.ROU_Descr = model.ROU_Descr;
        this.ROU_Active = model.IsActive;
    }

    /// <summary>
    /// Every read calls GetAll again with the current OFF_Id and ROU_Id. No PropertyChanged is
    /// raised for this list when the cache contents change.
    /// </summary>
    public List<RouteRouteGroup> RouteRouteGroups
    {
        get
        {
            return this._cache.RouteRouteGroups.GetAll(this.OFF_Id, this.ROU_Id);
        }
    }

    /// <summary>
    /// Looked up from _cache on each access, keyed by office and route id, in the same way as
    /// RouteRouteGroups.
    /// </summary>
    public List<RouteServiceType> RouteServiceTypes
    {
        get
        {
            return this._cache.RouteServiceTypes.GetAll(this.OFF_Id, this.ROU_Id);
        }
    }

    /// <summary>
    /// Also re-queried on every read, with the same office and route key as the other two relation
    /// lists.
    /// </summary>
    public List<RouteStatusRule> RouteStatusRules
    {
        get
        {
            return this._cache.RouteStatusRules.GetAll(this.OFF_Id, this.ROU_Id);
        }
    }

    /// <summary>
    /// Tests whether the route is linked to the group ROG_Id. For a route linked to groups 3 and 7:
    /// 7 returns true, 5 returns false, and 0 returns true.
    /// </summary>
    public bool BelongsToRouteGroup(int ROG_Id)
    {
        // A group id of 0 matches every route and returns before the cache is touched.
        if (ROG_Id == 0)
            return true;

        // The property is read once per call, so each call makes one GetAll lookup. The scan stops
        // at the first link whose RRG_ROG_Id matches.
        foreach (RouteRouteGroup item in this.RouteRouteGroups)
        {
            if (item.RRG_ROG_Id == ROG_Id)
                return true;
        }
        return false;
    }

    /// <summary>
    /// Only the cache is stored here. The model-backed properties read from _model, which Load
    /// writes into.
    /// </summary>
    public Route(ICache cache)
    {
        this._cache = cache;
    }
}
