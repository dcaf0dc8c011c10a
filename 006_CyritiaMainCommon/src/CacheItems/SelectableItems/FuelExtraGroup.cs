/*
 * Wraps one fuel extra group and finds which of its rates applies on a given day. The id, name,
 * order and active flag map onto base members. Load copies them, plus the default flag, from a
 * Model.Cache.FuelExtraGroup. GetFuelExtraRate uses the cache handed to the constructor and needs
 * Load to have set OFF_Id and FEG_Id first.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Graphics;
using NodaTime;
using Cyritia.Main.Common.CacheItems.DataItems;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using System.Data;

namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
    public class FuelExtraGroup : CacheItem<Model.Cache.FuelExtraGroup>
    {
        protected readonly ICache _cache;

        public int FEG_Id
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
        public string FEG_Name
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
        public int FEG_Order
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
        public bool FEG_Active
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

        public override List<Model.Cache.ResultContainer> GetData(Cyritia.Main.Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
        {
            return cacheDataSource.GetFuelExtraGroups(OFF_Id, ids);
        }

        public override void Load(Model.Cache.FuelExtraGroup model)
        {
            OFF_Id = model.OFF_Id;
            FEG_Id = model.Id;
            FEG_Name = model.Name;
            FEG_Order = model.Order;
            FEG_Active = model.IsActive;
            // Writes the base Default directly, because there is no FEG_ wrapper for it.
            Default = model.IsDefault;
        }

        /// <summary>
        /// Sorts the group's rates by FER_DateFrom, newest first, and returns the first one that
        /// started on or before orderDate. For example, with start days 1, 10 and 20 and an order
        /// on day 15, day 20 is skipped and day 10 is returned. Returns null when the group has no
        /// rates or none has started yet. Rates with equal start dates keep their GetAll order,
        /// since OrderByDescending is stable.
        /// </summary>
        public FuelExtraRate GetFuelExtraRate(LocalDate orderDate)
        {
            var rates = _cache.FuelExtraRates.GetAll(OFF_Id, FEG_Id).OrderByDescending(x => x.FER_DateFrom).ToList();

            for (int i = 0; i < rates.Count; i++)
            {
                if (rates[i].FER_DateFrom <= orderDate)
                {
                    return rates[i];
                }
            }
            return null;
        }
        /// <summary>
        /// Stores the cache without checking it. Only GetFuelExtraRate reads it.
        /// </summary>
        public FuelExtraGroup(ICache cache)
        {
            _cache = cache;
        }
    }
}
