/*
 * Caches routing attributes by office and looks them up by string key, either at office level or
 * for an id within a CacheTypes category. The typed getters return bool, int or decimal and take a
 * default value, which is false or 0 unless one is given. ClearCache takes a single office id.
 */
using System.Collections.Generic;

namespace Cyritia.Main.Common
{
    public interface IRoutingAttributesCache
    {
        void ClearCache(int OFF_Id);
        bool ContainsOfficeAttribute(int OFF_Id, string key);

        string GetAttribute(RoutingAttributesCacheImplementation.CacheTypes cacheType, int OFF_Id, int id, string key);

        /// <summary>
        /// Returns the key-value pairs stored for one id within the given category and office.
        /// </summary>
        List<RoutingAttributesCacheImplementation.KeyValuePair> GetAttributes(RoutingAttributesCacheImplementation.CacheTypes cacheType, int OFF_Id, int id);
        bool GetBoolAttribute(RoutingAttributesCacheImplementation.CacheTypes cacheType, int OFF_Id, int id, string key, bool defaultValue = false);
        bool GetBoolOfficeAttribute(int OFF_Id, string key, bool defaultValue = false);
        decimal GetDecimalAttribute(RoutingAttributesCacheImplementation.CacheTypes cacheType, int OFF_Id, int id, string key, decimal defaultValue = 0);
        decimal GetDecimalOfficeAttribute(int OFF_Id, string key, decimal defaultValue = 0);
        int GetIntAttribute(RoutingAttributesCacheImplementation.CacheTypes cacheType, int OFF_Id, int id, string key, int defaultValue = 0);
        int GetIntOfficeAttribute(int OFF_Id, string key, int defaultValue = 0);
        string GetOfficeAttribute(int OFF_Id, string key);
    }
}
