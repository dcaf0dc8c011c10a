/*
 * Represents a price list from the V2 cache, with most of its properties reading and writing
 * fields of the underlying model rather than local fields. GetData fetches price lists for an
 * office by id list, and Load copies a model into the properties. PostLoadActions then marks the
 * list as default by comparing its id with the office's default price list id. Clone builds a copy
 * through the injected IPriceListFactory and reruns PostLoadActions on it. Every setter is private
 * and raises a change notification only when the value differs.
 */
using NodaTime;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Server.Interfaces;

namespace Cyritia.Main.Common.CacheItems.SelectableItems;
public class PriceList : CacheItem<Model.Cache.PriceList>
{
    /// <summary>
    /// Used only by Clone to create the new instance.
    /// </summary>
    protected readonly IPriceListFactory _priceListFactory;
    /// <summary>
    /// Used by PostLoadActions to find the office's default price list.
    /// </summary>
    protected readonly ICache _cache;

    #region Public properties
    public int PLI_Id
    {
        get { return Id; }
        private set
        {
            if (Id != value)
            {
                Id = value;
                OnPropertyChanged("PLI_Id");
            }
        }
    }

    /// <summary>
    /// Backed by _model.PLI_TAX_Id instead of a field, so it reads and writes the model object
    /// itself. The same holds for the other PLI_ properties except Id, Order, Name, Active and
    /// Default, which use base members.
    /// </summary>
    public int PLI_TAX_Id
    {
        get { return _model.PLI_TAX_Id; }
        private set
        {
            if (_model.PLI_TAX_Id != value)
            {
                _model.PLI_TAX_Id = value;
                OnPropertyChanged("PLI_TAX_Id");
            }
        }
    }

    public int PLI_CUR_Id
    {
        get { return _model.PLI_CUR_Id; }
        private set
        {
            if (_model.PLI_CUR_Id != value)
            {
                _model.PLI_CUR_Id = value;
                OnPropertyChanged("PLI_CUR_Id");
            }
        }
    }

    public int PLI_PLI_Id_Parent
    {
        get { return _model.PLI_PLI_Id_Parent; }
        private set
        {
            if (_model.PLI_PLI_Id_Parent != value)
            {
                _model.PLI_PLI_Id_Parent = value;
                OnPropertyChanged("PLI_PLI_Id_Parent");
            }
        }
    }

    public int PLI_WCA_Id
    {
        get { return _model.PLI_WCA_Id; }
        private set
        {
            if (_model.PLI_WCA_Id != value)
            {
                _model.PLI_WCA_Id = value;
                OnPropertyChanged("PLI_WCA_Id");
            }
        }
    }

    public int PLI_REG_Id
    {
        get { return _model.PLI_REG_Id; }
        private set
        {
            if (_model.PLI_REG_Id != value)
            {
                _model.PLI_REG_Id = value;
                OnPropertyChanged("PLI_REG_Id");
            }
        }
    }

    public int PLI_PZC_Id
    {
        get { return _model.PLI_PZC_Id; }
        private set
        {
            if (_model.PLI_PZC_Id != value)
            {
                _model.PLI_PZC_Id = value;
                OnPropertyChanged("PLI_PZC_Id");
            }
        }
    }

    /// <summary>
    /// Stored in the base Order member and set from model.Order in Load.
    /// </summary>
    public int PLI_Order
    {
        get { return Order; }
        private set
        {
            if (Order != value)
            {
                Order = value;
                OnPropertyChanged("PLI_Order");
            }
        }
    }

    public bool PLI_ResourcePriceList
    {
        get { return _model.PLI_ResourcePriceList; }
        private set
        {
            if (_model.PLI_ResourcePriceList != value)
            {
                _model.PLI_ResourcePriceList = value;
                OnPropertyChanged("PLI_ResourcePriceList");
            }
        }
    }

    public bool PLI_Private
    {
        get { return _model.PLI_Private; }
        private set
        {
            if (_model.PLI_Private != value)
            {
                _model.PLI_Private = value;
                OnPropertyChanged("PLI_Private");
            }
        }
    }

    public string PLI_Name
    {
        get { return Name; }
        private set
        {
            if (Name != value)
            {
                Name = value;
                OnPropertyChanged("PLI_Name");
            }
        }
    }

    public string PLI_InternetName
    {
        get { return _model.PLI_InternetName; }
        private set
        {
            if (_model.PLI_InternetName != value)
            {
                _model.PLI_InternetName = value;
                OnPropertyChanged("PLI_InternetName");
            }
        }
    }

    /// <summary>
    /// Nullable NodaTime LocalDate values; a null start or end date is copied as is by Load and
    /// Clone.
    /// </summary>
    public LocalDate? PLI_StartDate
    {
        get { return _model.PLI_StartDate; }
        private set
        {
            if (_model.PLI_StartDate != value)
            {
                _model.PLI_StartDate = value;
                OnPropertyChanged("PLI_StartDate");
            }
        }
    }

    public LocalDate? PLI_EndDate
    {
        get { return _model.PLI_EndDate; }
        private set
        {
            if (_model.PLI_EndDate != value)
            {
                _model.PLI_EndDate = value;
                OnPropertyChanged("PLI_EndDate");
            }
        }
    }

    public bool PLI_AvailInternet
    {
        get { return _model.PLI_AvailInternet; }
        private set
        {
            if (_model.PLI_AvailInternet != value)
            {
                _model.PLI_AvailInternet = value;
                OnPropertyChanged("PLI_AvailInternet");
            }
        }
    }

    public bool PLI_UseCheapestPriceCollection
    {
        get { return _model.PLI_UseCheapestPriceCollection; }
        private set
        {
            if (_model.PLI_UseCheapestPriceCollection != value)
            {
                _model.PLI_UseCheapestPriceCollection = value;
                OnPropertyChanged("PLI_UseCheapestPriceCollection");
            }
        }
    }

    public bool PLI_Active
    {
        get { return Active; }
        private set
        {
            if (Active != value)
            {
                Active = value;
                OnPropertyChanged("PLI_Active");
            }
        }
    }

    public bool PLI_Default
    {
        get { return Default; }
        private set
        {
            if (Default != value)
            {
                Default = value;
                OnPropertyChanged("PLI_Default");
            }
        }
    }
    #endregion

    /// <summary>
    /// parentIds is ignored; only the office and the id list go to GetPriceLists.
    /// </summary>
    public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int>? parentIds, List<int>? ids)
    {
        return cacheDataSource.GetPriceLists(OFF_Id, ids);
    }

    /// <summary>
    /// Every property is copied from the model, with PLI_Active taken from IsActive. PLI_Default is
    /// not set here; it is computed later in PostLoadActions.
    /// </summary>
    public override void Load(Model.Cache.PriceList model)
    {
        OFF_Id = model.OFF_Id;
        PLI_Id = model.Id;
        PLI_TAX_Id = model.PLI_TAX_Id;
        PLI_CUR_Id = model.PLI_CUR_Id;
        PLI_PLI_Id_Parent = model.PLI_PLI_Id_Parent;
        PLI_WCA_Id = model.PLI_WCA_Id;
        PLI_REG_Id = model.PLI_REG_Id;
        PLI_PZC_Id = model.PLI_PZC_Id;
        PLI_Order = model.Order;
        PLI_ResourcePriceList = model.PLI_ResourcePriceList;
        PLI_Private = model.PLI_Private;
        PLI_Name = model.Name;
        PLI_InternetName = model.PLI_InternetName;
        PLI_StartDate = model.PLI_StartDate;
        PLI_EndDate = model.PLI_EndDate;
        PLI_AvailInternet = model.PLI_AvailInternet;
        PLI_UseCheapestPriceCollection = model.PLI_UseCheapestPriceCollection;
        PLI_Active = model.IsActive;
    }

    /// <summary>
    /// These four flags are plain settable values with no change notification. Clone does not copy
    /// them, so a clone starts with all four false.
    /// </summary>
    public bool TempOfficePriceList { get; set; }
    public bool TempCustomerPriceList { get; set; }
    public bool TempCustomerAllowedPriceList { get; set; }
    public bool TempRegionPriceList { get; set; }

    /// <summary>
    /// Compares the office's OFF_PLI_Id with this list's id: if the office's id is 7, list 7 gets
    /// PLI_Default true and list 8 gets false. It needs OFF_Id and PLI_Id set first, and Clone
    /// calls it only after copying them.
    /// </summary>
    public override void PostLoadActions()
    {
        PLI_Default = _cache.Offices.GetSingle(OFF_Id).OFF_PLI_Id == PLI_Id;
    }

    /// <summary>
    /// Creates the copy through the factory and gives it its own new Model.Cache.PriceList before
    /// any property is copied, because most of the copied setters work on _model rather than on
    /// local fields.
    /// </summary>
    public PriceList Clone()
    {
        var priceList = _priceListFactory.Create();
        priceList.Model = new Model.Cache.PriceList();

        priceList.OFF_Id = OFF_Id;
        priceList.PLI_Id = PLI_Id;
        priceList.PLI_PLI_Id_Parent = PLI_PLI_Id_Parent;
        priceList.PLI_Name = PLI_Name;
        priceList.PLI_InternetName = PLI_InternetName;
        priceList.PLI_Order = PLI_Order;
        priceList.PLI_Active = PLI_Active;
        priceList.PLI_AvailInternet = PLI_AvailInternet;
        priceList.PLI_CUR_Id = PLI_CUR_Id;
        priceList.PLI_WCA_Id = PLI_WCA_Id;
        priceList.PLI_REG_Id = PLI_REG_Id;
        priceList.PLI_PZC_Id = PLI_PZC_Id;
        priceList.PLI_TAX_Id = PLI_TAX_Id;
        priceList.PLI_ResourcePriceList = PLI_ResourcePriceList;
        priceList.PLI_UseCheapestPriceCollection = PLI_UseCheapestPriceCollection;
        priceList.PLI_Private = PLI_Private;
        priceList.PLI_StartDate = PLI_StartDate;
        priceList.PLI_EndDate = PLI_EndDate;

        // Recomputes PLI_Default from the office instead of copying it, so the copy's default flag
        // follows the office's current OFF_PLI_Id.
        priceList.PostLoadActions();

        return priceList;
    }

    /// <summary>
    /// Public way to change PLI_Active after loading. It goes through the private setter, so a
    /// PLI_Active notification is raised only on an actual change.
    /// </summary>
    public void SetActiveForPricelistHelperClones(bool active)
    {
        PLI_Active = active;
    }

    /// <summary>
    /// Both dependencies are stored for later use by Clone and PostLoadActions.
    /// </summary>
    public PriceList(IPriceListFactory priceListFactory, ICache cache) : base()
    {
        _priceListFactory = priceListFactory;
        _cache = cache;
    }
}
