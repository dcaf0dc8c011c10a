/*
 * Lists the three ways a cache list can be loaded, numbered from 1, so a default zero matches
 * none.
 */
namespace Cyritia.Main.Common.CacheItems.Implementation;

public enum CacheLoadTypes
{
    SingleEntities = 1,
    ByParentKey = 2,
    All = 3
}
