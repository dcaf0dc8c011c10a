/*
 * Represents one resource pricing setting and answers office-specific pricing questions for it.
 * Load fills the id, name and active flag from a DataRow fetched through GetAll or GetSingle, and
 * the constructor must supply the ICache that every lookup below uses. Most getters find this
 * setting's OfficeResourcePricing whose ORP_OFF_Id matches the requested office, then read or
 * delegate to it, returning 0, false or null when there is none. The two gross-calculation flags
 * read the office record instead. GetSubDataForLoad names the two dependent data types, office
 * resource pricings and prices.
 */
using Cyritia.Main.Common.CacheItems.DataItems;
using static Cyritia.Main.Model.RefreshDataMessage;
using System.Collections.Generic;
using System.Data;
using Cyritia.Main.Server.Interfaces;

namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
    public class ResourcePricingSetting : CacheItems.Implementation.SelectableItem
    {
        /// <summary>
        /// Set only by the constructor; every lookup reads through it.
        /// </summary>
        protected readonly ICache _cache;

        public int RPS_Id
        {
            get { return Id; }
            private set
            {
                if (Id != value)
                {
                    Id = value;
                    OnPropertyChanged("RPS_Id");
                }
            }
        }

        public string RPS_Name
        {
            get { return Name; }
            private set
            {
                if (Name != value)
                {
                    Name = value;
                    OnPropertyChanged("RPS_Name");
                }
            }
        }

        public bool RPS_Active
        {
            get { return Active; }
            private set
            {
                if (Active != value)
                {
                    Active = value;
                    OnPropertyChanged("RPS_Active");
                }
            }
        }

        public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id)
        {
            return cacheDataSource.GetResourcePricingSettings(OFF_Id, 0);
        }

        public override DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id)
        {
            return cacheDataSource.GetResourcePricingSettings(OFF_Id, id);
        }

        public override void Load(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            RPS_Id = (int)dr["RPS_Id"];
            RPS_Name = (string)dr["RPS_Name"];
            RPS_Active = (bool)dr["RPS_Active"];
        }

        /// <summary>
        /// Index 1 and 2 map to the two dependent data types; any other index, including 0, yields
        /// null.
        /// </summary>
        public override DataTypes? GetSubDataForLoad(int index)
        {
            switch (index)
            {
                case 1:
                    return DataTypes.RESOURCE_PRICINGS_OFFICE_RESOURCE_PRICINGS;
                case 2:
                    return DataTypes.RESOURCE_PRICINGS_PRICES;
                default:
                    return null;
            }
        }

        public List<OfficeResourcePricing> OfficeResourcePricings
        {
            get
            {
                // Calls the cache's GetAll on every read, keyed by this item's own OFF_Id and
                // RPS_Id, so each getter below does its own lookup.
                return _cache.OfficeResourcePricings.GetAll(OFF_Id, RPS_Id);
            }
        }

        /// <summary>
        /// Inside this method OFF_Id is the parameter, not the property: the list comes from this
        /// item's office, and the parameter only picks the entry. The first entry with a matching
        /// ORP_OFF_Id wins, and the result is null when none matches.
        /// </summary>
        private OfficeResourcePricing GetOfficeResourcePricing(int OFF_Id)
        {
            foreach (var orp in OfficeResourcePricings)
            {
                if (orp.ORP_OFF_Id == OFF_Id)
                {
                    return orp;
                }
            }
            return null;
        }

        public PriceList Pricelist(int OFF_Id)
        {
            // The list id is 0 when no entry matches or its ORP_PLI_Id is null, and that 0 is
            // passed on to GetSingle.
            var pli_ID = PLI_Id(OFF_Id);
            return _cache.PriceLists.GetSingle(OFF_Id, pli_ID, true);
        }

        public int PLI_Id(int OFF_Id)
        {
            return GetPriceListId(OFF_Id);
        }

        public int TAX_Id(int OFF_Id)
        {
            return GetTaxId(OFF_Id);
        }

        public int GetPriceListId(int OFF_Id)
        {
            var orp = GetOfficeResourcePricing(OFF_Id);
            if (orp != null)
            {
                // A matching entry with no price list also yields 0, so 0 stands for both cases.
                return orp.ORP_PLI_Id ?? 0;
            }
            else
            {
                return 0;
            }
        }

        public int GetTaxId(int OFF_Id)
        {
            var orp = GetOfficeResourcePricing(OFF_Id);
            if (orp != null)
            {
                return orp.ORP_TAX_Id ?? 0;
            }
            else
            {
                return 0;
            }
        }

        public decimal GetFeeFactor(int OFF_Id, int PST_Id, int PVT_Id, int CUS_Id, decimal? runningTotal)
        {
            var orp = GetOfficeResourcePricing(OFF_Id);
            if (orp != null)
            {
                // Without a matching entry the fee factor is 0m, while the minimum and maximum
                // price below fall back to null.
                return orp.GetFeeFactor(OFF_Id, PST_Id, PVT_Id, CUS_Id, runningTotal);
            }
            else
            {
                return 0m;
            }
        }

        public decimal? GetMinimumPrice(int OFF_Id, int PST_Id, int PVT_Id, int CUS_Id, decimal? runningTotal)
        {
            var orp = GetOfficeResourcePricing(OFF_Id);
            if (orp != null)
            {
                return orp.GetMinimumPrice(OFF_Id, PST_Id, PVT_Id, CUS_Id, runningTotal);
            }
            else
            {
                return null;
            }
        }

        public decimal? GetMaximumPrice(int OFF_Id, int PST_Id, int PVT_Id, int CUS_Id, decimal? runningTotal)
        {
            var orp = GetOfficeResourcePricing(OFF_Id);
            if (orp != null)
            {
                return orp.GetMaximumPrice(OFF_Id, PST_Id, PVT_Id, CUS_Id, runningTotal);
            }
            else
            {
                return null;
            }
        }

        public bool GetCopyCustomerPrice(int OFF_Id)
        {
            var orp = GetOfficeResourcePricing(OFF_Id);
            // Short-circuiting keeps the null entry from being read; no entry means false.
            return orp != null && orp.ORP_CopyCustomerPriceIfNoPrice;
        }

        public bool GetAlwaysUseCustomerVAT(int OFF_Id)
        {
            var orp = GetOfficeResourcePricing(OFF_Id);
            return orp != null && orp.ORP_AlwaysUseCustomerVAT;
        }

        public bool GetConsiderCountryAndTerminalVAT(int OFF_Id)
        {
            var orp = GetOfficeResourcePricing(OFF_Id);
            return orp != null && orp.ORP_ConsiderCountryAndTerminalVAT;
        }

        public bool GetGrossCalculationFuelExtra(int OFF_Id)
        {
            // Reads the office record for the office passed in, not the pricing entry, so this
            // flag does not depend on this setting.
            return _cache.Offices.GetSingle(OFF_Id).OFF_GrossCalculationFuelExtraSupplierBill;
        }

        public bool GetGrossCalculationCurrencyExtra(int OFF_Id)
        {
            return _cache.Offices.GetSingle(OFF_Id).OFF_GrossCalculationCurrencyExtraSupplierBill;
        }

        public bool GetHasRulesWithAmounts(int OFF_Id)
        {
            var orp = GetOfficeResourcePricing(OFF_Id);
            return orp != null && orp.HasServiceTypeFactorsWithAmounts;
        }

        public int? GetOfficeResourcePricingAccount(int OFF_Id)
        {
            var orp = GetOfficeResourcePricing(OFF_Id);
            if (orp != null)
            {
                // A matching entry passes its ORP_ACC_Id through, null included, but a missing
                // entry yields 0 rather than null.
                return orp.ORP_ACC_Id;
            }
            else
            {
                return 0;
            }
        }

        public ResourcePricingSetting(ICache cache)
        {
            _cache = cache;
        }
    }
}
