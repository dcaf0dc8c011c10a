/*
 * Represents one cached geo zone with a parent id, order, colour, code and default flag. Most
 * properties sit on base members: Id, ParentId, Order, Code, Name, Default and Active. Only
 * GZO_ZDC_Id and GZO_Color live in _model. GetData fetches zones by OFF_Id, parentIds and ids, and
 * Load copies a Model.Cache.GeoZone in. ZoneDirectionCode resolves GZO_ZDC_Id through the cache
 * passed to the constructor.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Graphics;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model;
using Color = Microsoft.Maui.Graphics.Color;

namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
    public class GeoZone : CacheItem<Model.Cache.GeoZone>
    {
        protected readonly ICache _cache;

        public int GZO_Id
        {
            get => Id;
            private set
            {
                if (Id != value)
                {
                    Id = value;
                    OnPropertyChanged();
                }
            }
        }
        /// <summary>
        /// Backed by the base ParentId and filled from model.ParentId. GetData passes parentIds on
        /// to GetGeoZones.
        /// </summary>
        public int GZO_GZC_Id
        {
            get => ParentId;
            private set
            {
                if (ParentId != value)
                {
                    ParentId = value;
                    OnPropertyChanged();
                }
            }
        }
        public int GZO_ZDC_Id
        {
            get => _model.GZO_ZDC_Id;
            private set
            {
                if (_model.GZO_ZDC_Id != value)
                {
                    _model.GZO_ZDC_Id = value;
                    OnPropertyChanged();
                }
            }
        }
        public int GZO_Order
        {
            get => Order;
            private set
            {
                if (Order != value)
                {
                    Order = value;
                    OnPropertyChanged();
                }
            }
        }
        /// <summary>
        /// Its type is Microsoft.Maui.Graphics.Color, through the Color alias in the usings.
        /// </summary>
        public Color GZO_Color
        {
            get => _model.GZO_Color;
            private set
            {
                if (_model.GZO_Color != value)
                {
                    _model.GZO_Color = value;
                    OnPropertyChanged();
                }
            }
        }
        public string GZO_Code
        {
            get => Code;
            private set
            {
                if (Code != value)
                {
                    Code = value;
                    OnPropertyChanged();
                }
            }
        }
        public string GZO_Name
        {
            get => Name;
            private set
            {
                if (Name != value)
                {
                    Name = value;
                    OnPropertyChanged();
                }
            }
        }
        /// <summary>
        /// FuelExtraGroup writes Default directly, but this property wraps it, so Load raises a
        /// notification when the flag changes.
        /// </summary>
        public bool GZO_Default
        {
            get => Default;
            private set
            {
                if (Default != value)
                {
                    Default = value;
                    OnPropertyChanged();
                }
            }
        }
        public bool GZO_Active
        {
            get => Active;
            private set
            {
                if (Active != value)
                {
                    Active = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// One of the items that forwards parentIds, so zones can be fetched by parent as well as
        /// by id.
        /// </summary>
        public override List<Model.Cache.ResultContainer> GetData(Cyritia.Main.Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
        {
            return cacheDataSource.GetGeoZones(OFF_Id, parentIds, ids);
        }

        public override void Load(Model.Cache.GeoZone model)
        {
            OFF_Id = model.OFF_Id;
            GZO_Id = model.Id;
            GZO_GZC_Id = model.ParentId;
            GZO_ZDC_Id = model.GZO_ZDC_Id;
            GZO_Order = model.Order;
            GZO_Color = model.GZO_Color;
            GZO_Code = model.Code;
            GZO_Name = model.Name;
            GZO_Default = model.IsDefault;
            GZO_Active = model.IsActive;
        }

        /// <summary>
        /// Computed on every read, with no local caching. It looks up GZO_ZDC_Id under this item's
        /// OFF_Id in the ZoneDirectionCodes collection of the constructor's cache. It therefore
        /// gives a meaningful result only after Load has set both ids.
        /// </summary>
        public ZoneDirectionCode ZoneDirectionCode
        {
            get => _cache.ZoneDirectionCodes.GetSingle(OFF_Id, GZO_ZDC_Id, true);
        }

        /// <summary>
        /// Keeps the cache for ZoneDirectionCode; Load and GetData do not use it.
        /// </summary>
        public GeoZone(ICache cache)
        {
            _cache = cache;
        }
    }
}
