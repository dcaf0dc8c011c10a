/*
 * Wraps a cached price zone model as a bindable item and reaches its service list in two hops: the
 * zone's ParentId names a price zone collection, and that collection's PZC_SEL_Id names the
 * service list. Both hops are cache lookups made again on every read, so OFF_Id and PZO_PZC_Id
 * must be loaded before SEL_Order or SEL_Code_PZO_Name give a meaningful result. Items are either
 * built empty and then filled by Load, or built straight from a model through the second
 * constructor, which PriceZoneFactory uses.
 */
using System.Text;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Model.Cache;

namespace Cyritia.Main.Common.CacheItems.SelectableItems;

public class PriceZone : CacheItem<Model.Cache.PriceZone>
{
    protected readonly ICache _cache;

    #region Properties

    public int PZO_Id
    {
        get => Id;
        private set
        {
            if (Id == value)
                return;

            Id = value;
            OnPropertyChanged(nameof(PZO_Id));
        }
    }

    /// <summary>
    /// Alias of the base ParentId, used as the id of the owning price zone collection in the lookup
    /// below.
    /// </summary>
    public int PZO_PZC_Id
    {
        get => ParentId;
        private set
        {
            if (ParentId == value)
                return;

            ParentId = value;
            OnPropertyChanged(nameof(PZO_PZC_Id));
        }
    }

    public int PZO_Order
    {
        get => Order;
        private set
        {
            if (Order == value)
                return;

            Order = value;
            OnPropertyChanged(nameof(PZO_Order));
        }
    }

    public string PZO_Code
    {
        get => Code;
        private set
        {
            if (Code == value)
                return;

            Code = value;
            OnPropertyChanged(nameof(PZO_Code));
        }
    }

    public string PZO_Name
    {
        get => Name;
        private set
        {
            if (Name == value)
                return;

            Name = value;
            OnPropertyChanged(nameof(PZO_Name));
        }
    }

    public bool PZO_TariffExtraZone
    {
        get => _model.PZO_TariffExtraZone;
        private set
        {
            if (_model.PZO_TariffExtraZone == value)
                return;

            _model.PZO_TariffExtraZone = value;
            OnPropertyChanged(nameof(PZO_TariffExtraZone));
        }
    }

    public bool PZO_Default
    {
        get => Default;
        private set
        {
            if (Default == value)
                return;

            Default = value;

            OnPropertyChanged(nameof(PZO_Default));
        }
    }

    public bool PZO_Active
    {
        get => Active;
        private set
        {
            if (Active == value)
                return;

            Active = value;
            OnPropertyChanged(nameof(PZO_Active));
        }
    }
    /// <summary>
    /// Fresh cache lookup on each read; null when the collection is not found.
    /// </summary>
    public PriceZoneCollection? PriceZoneCollection => _cache.PriceZoneCollections.GetSingle(OFF_Id, PZO_PZC_Id, true);
    /// <summary>
    /// When no collection is found the lookup still runs, with service list id 0 instead of being
    /// skipped.
    /// </summary>
    public ServiceList? ServiceList => _cache.ServiceLists.GetSingle(OFF_Id, PriceZoneCollection?.PZC_SEL_Id ?? 0, true);
    /// <summary>
    /// 0 when either hop finds nothing.
    /// </summary>
    public int SEL_Order => ServiceList?.SEL_Order ?? 0;

    public string SEL_Code_PZO_Name
    {
        get
        {
            // Kept in a local because every ServiceList read repeats both cache lookups.
            var service = ServiceList;

            if (service is not null)
            {
                StringBuilder sb = new StringBuilder();
                sb.Append('(');
                sb.Append(service.Code);
                sb.Append(") ");
                sb.Append(PZO_Name);
                return sb.ToString();
            }

            return PZO_Name;
        }
    }

    #endregion

    public PriceZone(ICache cache)
    {
        _cache = cache;
    }

    /// <summary>
    /// Passes the model to the base constructor instead of calling Load.
    /// </summary>
    public PriceZone(ICache cache, Model.Cache.PriceZone model)
        : base(model)
    {
        _cache = cache;
    }

    /// <summary>
    /// Unlike PriceVehicleType and PriceZoneCollection, this forwards parentIds as well as ids to
    /// the server-side cache.
    /// </summary>
    public override List<ResultContainer>? GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids) => cacheDataSource.GetPriceZones(OFF_Id, parentIds, ids);

    /// <summary>
    /// Assigns through the setters so only changed values raise notifications; IsDefault and
    /// IsActive map to PZO_Default and PZO_Active.
    /// </summary>
    public override void Load(Model.Cache.PriceZone model)
    {
        OFF_Id = model.OFF_Id;
        PZO_Id = model.Id;
        PZO_PZC_Id = model.ParentId;
        PZO_Order = model.Order;
        PZO_Code = model.Code;
        PZO_Name = model.Name;
        PZO_TariffExtraZone = model.PZO_TariffExtraZone;
        PZO_Default = model.IsDefault;
        PZO_Active = model.IsActive;
    }
}
