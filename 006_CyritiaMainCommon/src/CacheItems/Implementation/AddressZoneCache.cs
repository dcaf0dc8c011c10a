/*
 * Memoizes address zone lookups per office, country, zip code and city. Each combination is loaded
 * from the server data source on its first request and kept until ClearCache empties the whole
 * dictionary at once.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Message.Server.Library;
using Cyritia.Main.Common.CacheItems;
using Cyritia.Main.Common.CacheItems.Data;
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Common.CacheItems.DataItems;


namespace Cyritia.Main.Common.CacheItems.Implementation
{
    public class AddressZoneCache
    {
        readonly protected Cyritia.Main.Server.Interfaces.ICache _cacheDataSource;
        readonly ConcurrentDictionary<string, List<AddressZone>> _cache = new ConcurrentDictionary<string, List<AddressZone>>();

        public void ClearCache(){
            _cache.Clear();
        }

        public List<AddressZone> GetAddressZones(int OFF_Id, int COU_Id, string zipCode, string city)
        {
            // For office 3, country 7, zip "1234" and city "X" the key is "3-7-1234-X"; a null zip
            // or city adds nothing between its separators.
            string key     = OFF_Id.ToString() + "-" + COU_Id.ToString() + "-" + zipCode + "-" + city;
            List<AddressZone> zones;
            if(!_cache.TryGetValue(key, out zones)){
                zones = LoadAddressZones(OFF_Id, COU_Id, zipCode, city);
                // Empty results are stored too, so a combination with no zones is not queried
                // again. If another thread stored the key first, TryAdd leaves that list in place
                // and this call returns its own freshly loaded one.
                _cache.TryAdd(key, zones);
            }
            
            return zones;
        }

        private List<AddressZone> LoadAddressZones(int OFF_Id, int COU_Id, string zipCode, string city)
        {
            var data = _cacheDataSource.GetZonesForAddress(OFF_Id, COU_Id, zipCode, city);
            var zones = new List<AddressZone>();
            // Reads only the first table of the returned data set, building one zone per row.
            foreach(DataRow row in data.Tables[0].Rows){
                AddressZone zone = new ();
                zone.Load(row);
                zones.Add(zone);
            }
            return zones;
        }

        public AddressZoneCache(Cyritia.Main.Server.Interfaces.ICache cacheDataSource)
        {
            _cacheDataSource = cacheDataSource;
        }
    }
}
