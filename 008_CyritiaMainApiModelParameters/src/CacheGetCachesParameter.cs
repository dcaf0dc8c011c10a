/*
 * Plain parameter holder: an OFF_Id plus an optional, nullable list of CacheVerificationData
 * items.
 */
using Cyritia.Main.Model.Cache;

namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetCachesParameter
    {
        public int OFF_Id { get; set; }
        public List<CacheVerificationData>? items { get; set; }
    }
}
