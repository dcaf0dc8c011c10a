/*
 * Creates AutoTrailRule instances, either without arguments or from COU_Id, zip code, city and
 * street.
 */
namespace Cyritia.Main.Common.CacheItems.DataItems
{
    public interface IAutoTrailRuleFactory
    {
        AutoTrailRule Create();
        AutoTrailRule Create(int COU_Id, string zipCode, string city, string street);
    }
}
