/*
 * Wraps a cached price zone collection model as a bindable item. Its service list id is stored on
 * the model (PZC_SEL_Id) rather than in the base ParentId, which Load leaves untouched.
 * ServiceList resolves that id through the shared cache on each read and returns null when no
 * cache was given, and SEL_Code_PZC_Name builds a display label from it. The file also holds
 * PriceZoneFactory, which hands one cache instance to every PriceZone it creates so those zones
 * can later look up their collection.
 */
using System.Text;
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Common.CacheItems.ImplementationV2;

namespace Cyritia.Main.Common.CacheItems.SelectableItems;

public class PriceZoneCollection : CacheItem<Model.Cache.PriceZoneCollection>
{
    protected readonly ICache _cache;

    #region Properties

    public int PZC_Id
    {
        get => Id;
        private set
        {
            if (Id == value)
                return;

            Id = value;
            OnPropertyChanged(nameof(PZC_Id));
        }
    }

    /// <summary>
    /// Read by PriceZone.ServiceList as the second hop from a zone to its service list, so changing
    /// it moves every zone of this collection to another service list.
    /// </summary>
    public int PZC_SEL_Id
    {
        get => _model.PZC_SEL_Id;
        private set
        {
            if (_model.PZC_SEL_Id == value)
                return;

            _model.PZC_SEL_Id = value;
            OnPropertyChanged(nameof(PZC_SEL_Id));
        }
    }

    public int PZC_GZC_Id
    {
        get => _model.PZC_GZC_Id;
        private set
        {
            if (_model.PZC_GZC_Id == value)
                return;

            _model.PZC_GZC_Id = value;
            OnPropertyChanged(nameof(PZC_GZC_Id));
        }
    }

    public int PZC_TCO_Id
    {
        get => _model.PZC_TCO_Id;
        private set
        {
            if (_model.PZC_TCO_Id == value)
                return;

            _model.PZC_TCO_Id = value;
            OnPropertyChanged(nameof(PZC_TCO_Id));
        }
    }

    public int PZC_Order
    {
        get => Order;
        private set
        {
            if (Order == value)
                return;

            Order = value;
            OnPropertyChanged(nameof(PZC_Order));
        }
    }

    public string PZC_Name
    {
        get => Name;
        private set
        {
            if (Name == value)
                return;

            Name = value;
            OnPropertyChanged(nameof(PZC_Name));
        }
    }

    public bool PZC_Default
    {
        get => Default;
        private set
        {
            if (Default == value)
                return;

            Default = value;

            OnPropertyChanged(nameof(PZC_Default));
        }
    }

    public bool PZC_Active
    {
        get => Active;
        private set
        {
            if (Active == value)
                return;

            Active = value;
            OnPropertyChanged(nameof(PZC_Active));
        }
    }

    /// <summary>
    /// Checks for a null cache before the lookup; with no cache, or no match, the result is null
    /// and the label below falls back to the bare name.
    /// </summary>
    public ServiceList? ServiceList
    {
        get
        {
            if (_cache is null)
                return null;
            else
                return _cache.ServiceLists.GetSingle(OFF_Id, PZC_SEL_Id, true);
        }
    }

    /// <summary>
    /// For example, service list code "S2" and name "North" give "(S2) North".
    /// </summary>
    public string SEL_Code_PZC_Name
    {
        get
        {
            var service = ServiceList;

            if (service is not null)
            {
                StringBuilder sb = new StringBuilder();
                sb.Append('(');
                sb.Append(service.Code);
                sb.Append(") ");
                sb.Append(PZC_Name);
                return sb.ToString();
            }

            return PZC_Name;
        }
    }

    #endregion

    public PriceZoneCollection(ICache cache) => _cache = cache;

    public PriceZoneCollection(ICache cache, Model.Cache.PriceZoneCollection model)
        : base(model)
    {
        _cache = cache;
    }

    /// <summary>
    /// Only office and ids are sent; parentIds is ignored here.
    /// </summary>
    public override List<ResultContainer>? GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids) => cacheDataSource.GetPriceZoneCollections(OFF_Id, ids);

    /// <summary>
    /// OFF_Id is written directly; the other fields go through their setters and raise
    /// notifications only when they change.
    /// </summary>
    public override void Load(Model.Cache.PriceZoneCollection model)
    {
        OFF_Id = model.OFF_Id;
        PZC_Id = model.Id;
        PZC_SEL_Id = model.PZC_SEL_Id;
        PZC_GZC_Id = model.PZC_GZC_Id;
        PZC_TCO_Id = model.PZC_TCO_Id;
        PZC_Order = model.Order;
        PZC_Name = model.Name;
        PZC_Default = model.IsDefault;
        PZC_Active = model.IsActive;
    }
}

/// <summary>
/// The primary constructor captures the cache once, so every PriceZone created here shares that
/// same instance.
/// </summary>
public class PriceZoneFactory(ICache cache) : IPriceZoneFactory
{
    private readonly ICache _cache = cache;

    public PriceZone Create() => new PriceZone(_cache);
    /// <summary>
    /// The model overload goes through the base constructor and does not call Load.
    /// </summary>
    public PriceZone Create(Model.Cache.PriceZone model) => new PriceZone(_cache, model);
}
