/*
 * Serves routing attributes, which are string key/value pairs, per office from an in-memory cache
 * filled from ICache. The first lookup for an office builds a RoutingAttrributesCacheOfficeData,
 * which loads that office's attributes once and groups them under keys made of attribute type,
 * office and entity id. Later lookups read those lists until ClearCache drops the office, so the
 * next call reloads it. The typed getters all go through GetAttribute, which finds a key in the
 * grouped list and converts the string, falling back to a default. Each class guards its
 * dictionary with its own lock.
 */
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Utility;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Xml.XPath;
using System.Threading;

namespace Cyritia.Main.Common
{
	public class RoutingAttributesCacheImplementation : IRoutingAttributesCache
	{
        protected readonly ICache _cache;
        private readonly Lock _lock = new();
        /// <summary>
        /// Maps office id to its loaded attribute data; entries are created lazily in
        /// GetAttributes.
        /// </summary>
        private readonly Dictionary<int, RoutingAttrributesCacheOfficeData> _data = new Dictionary<int, RoutingAttrributesCacheOfficeData>();

        public RoutingAttributesCacheImplementation(ICache cache)
		{
            _cache = cache;
		}

        public void ClearCache(int OFF_Id)
        {
            using Lock.Scope _ = _lock.EnterScope();
            // Removing an office that is not loaded does nothing; the next lookup for this office
            // rebuilds its data from ICache.
            _data.Remove(OFF_Id);
        }

        public bool ContainsOfficeAttribute(int OFF_Id, string key)
        {
            var attrib = GetOfficeAttribute(OFF_Id, key);
            // An attribute whose stored value is null counts as absent here.
            return attrib != null;
        }

        public string GetOfficeAttribute(int OFF_Id, string key)
        {
			// Office-wide attributes are stored with entity id 0.
			return GetAttribute(CacheTypes.Office, OFF_Id, 0, key);
        }

        public bool GetBoolOfficeAttribute(int OFF_Id, string key, bool defaultValue = false)
        {
            return GetBoolAttribute(CacheTypes.Office, OFF_Id, 0, key, defaultValue);
        }

        public bool GetBoolAttribute(CacheTypes cacheType, int OFF_Id, int id, string key, bool defaultValue = false)
        {
            // When the conversion helper yields null, defaultValue is returned instead.
            return (Util.CheckForNullableBool(GetAttribute(cacheType, OFF_Id, id, key)) ?? defaultValue);
        }

        public int GetIntOfficeAttribute(int OFF_Id, string key, int defaultValue = 0)
        {
            return GetIntAttribute(CacheTypes.Office, OFF_Id, 0, key, defaultValue);
        }

        public int GetIntAttribute(CacheTypes cacheType, int OFF_Id, int id, string key, int defaultValue = 0)
        {
            return (Util.CheckForNullableInteger(GetAttribute(cacheType, OFF_Id, id, key)) ?? defaultValue);
        }

        public decimal GetDecimalOfficeAttribute(int OFF_Id, string key, decimal defaultValue = 0)
        {
            return GetDecimalAttribute(CacheTypes.Office, OFF_Id, 0, key, defaultValue);
        }

        public decimal GetDecimalAttribute(CacheTypes cacheType, int OFF_Id, int id, string key, decimal defaultValue = 0)
        {
            return (Util.CheckForNullableDecimal(GetAttribute(cacheType, OFF_Id, id, key)) ?? defaultValue);
        }


        public string GetAttribute(CacheTypes cacheType, int OFF_Id, int id, string key)
        {
            using Lock.Scope _ = _lock.EnterScope();
            var attribs = GetAttributes(cacheType, OFF_Id, id);

            if (attribs == null)
            {
                return null;
            }
            else
            {
                // Key matching ignores case under the current culture; if several entries share a
                // key, the first one loaded wins.
                var pair = attribs.Find((a) => a.Key.Equals(key, StringComparison.CurrentCultureIgnoreCase));
                return pair?.Value;
            }
        }

        public List<KeyValuePair> GetAttributes(CacheTypes cacheType, int OFF_Id, int id)
        {
            using Lock.Scope _ = _lock.EnterScope();
            // A missing office gets a new data object that is filled before use, all inside the
            // lock, so concurrent callers cannot build the same office twice.
            if (!_data.TryGetValue(OFF_Id, out RoutingAttrributesCacheOfficeData data))
            {
                data = new RoutingAttrributesCacheOfficeData(_cache);
                _data[OFF_Id] = data;
                _data[OFF_Id].CreateCacheData(OFF_Id);
            }

            // Returns the cached list itself, or null when no attribute exists for this type and
            // id.
            return data.GetAttributes(cacheType, OFF_Id, id);
        }

        public class KeyValuePair
        {
            public string Key { get; set; }
            public string Value { get; set; }



            public KeyValuePair() { }
        }

        public enum CacheTypes
        {
            None = 0,
            Office = 1,
            PriceVehicleType = 2,
            PriceServiceType = 3,
            Vehicle = 4,
            VehicleType = 5,
            Employee = 6,
            Country = 7,
            DeliveryOption = 8,
        }
    }


    /// <summary>
    /// Holds one office's attributes grouped by a "type-office-id" string key.
    /// </summary>
    public class RoutingAttrributesCacheOfficeData
    {
        protected readonly ICache _cache;
        private readonly Lock _lock = new();
		public Dictionary<string, List<RoutingAttributesCacheImplementation.KeyValuePair>> Data { get { return _data; } set { if (_data != value) { _data = value; } } }
        private Dictionary<string, List<RoutingAttributesCacheImplementation.KeyValuePair>> _data = new Dictionary<string, List<RoutingAttributesCacheImplementation.KeyValuePair>>();

        public RoutingAttrributesCacheOfficeData(ICache cache)
		{
            _cache = cache;
        }

        public void CreateCacheData(int OFF_Id)
        {
            using Lock.Scope _ = _lock.EnterScope();
            _data.Clear();

            // A null result from ICache is treated as an empty set, leaving no entries.
            var items = _cache.RoutingAttributes.GetAll(OFF_Id, false) ?? new List<Cyritia.Main.Common.CacheItems.SelectableItems.RoutingAttribute>();

            foreach (var item in items)
            {
                int id = 0;
                var typeOfItem = RoutingAttributesCacheImplementation.CacheTypes.None;
                // Each attribute is filed under exactly one type, checked in this order: employee,
                // vehicle, vehicle type, price service type, price vehicle type, country, delivery
                // option. With none of these set, it is an office attribute. An item with both an
                // employee id and a vehicle id is filed under employee only.
                if (item.RAT_EMP_Id != 0)
                {
                    typeOfItem = RoutingAttributesCacheImplementation.CacheTypes.Employee;
                    id = item.RAT_EMP_Id;
                }
                else if (item.RAT_VHC_Id != 0)
                {
                    typeOfItem = RoutingAttributesCacheImplementation.CacheTypes.Vehicle;
                    id = item.RAT_VHC_Id;
                }

                else if (item.RAT_VHT_Id != 0)
                {
                    typeOfItem = RoutingAttributesCacheImplementation.CacheTypes.VehicleType;
                    id = item.RAT_VHT_Id;
                }
                else if (item.RAT_PST_Id != 0)
                {
                    typeOfItem = RoutingAttributesCacheImplementation.CacheTypes.PriceServiceType;
                    id = item.RAT_PST_Id;
                }
                else if (item.RAT_PVT_Id != 0)
                {
                    typeOfItem = RoutingAttributesCacheImplementation.CacheTypes.PriceVehicleType;
                    id = item.RAT_PVT_Id;
                }
                else if (item.RAT_COU_Id != 0)
                {
                    typeOfItem = RoutingAttributesCacheImplementation.CacheTypes.Country;
                    id = item.RAT_COU_Id;
                }
                else if (item.RAT_DEO_Id != 0)
                {
                    typeOfItem = RoutingAttributesCacheImplementation.CacheTypes.DeliveryOption;
                    id = item.RAT_DEO_Id;
                }
                else
                {
                    typeOfItem = RoutingAttributesCacheImplementation.CacheTypes.Office;
                    id = 0;
                }

                // Example: a vehicle attribute (Vehicle = 4) for office 12 and vehicle 7 gets key
                // "4-12-7", and an office attribute for office 12 gets "1-12-0". The key uses the
                // item's own OFF_Id, so it is found only by lookups for that office.
                var key = ((int)typeOfItem).ToString() + "-" + item.OFF_Id.ToString() + "-" + id.ToString();
                if (!_data.TryGetValue(key, out List<RoutingAttributesCacheImplementation.KeyValuePair> data))
                {
                    data = new List<RoutingAttributesCacheImplementation.KeyValuePair>();
                    _data[key] = data;
                }

                // Repeated keys for the same entity are all kept, in load order.
                data.Add(new RoutingAttributesCacheImplementation.KeyValuePair() { Key = item.RAT_Key, Value = item.RAT_Value });
            }
        }

        public List<RoutingAttributesCacheImplementation.KeyValuePair> GetAttributes(RoutingAttributesCacheImplementation.CacheTypes cacheType, int OFF_Id, int id)
        {
            using Lock.Scope _ = _lock.EnterScope();
            // Builds the key the same way as CreateCacheData; this format must stay in step with
            // it.
            var key = ((int)cacheType).ToString() + "-" + OFF_Id.ToString() + "-" + id.ToString();
            if (_data.TryGetValue(key, out List<RoutingAttributesCacheImplementation.KeyValuePair> data))
            {
                return data;
            }
            return null;
        }
    }
}
