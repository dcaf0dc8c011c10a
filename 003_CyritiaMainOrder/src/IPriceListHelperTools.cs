/*
 * Provides price list lookups keyed by OFF_Id and PLI_Id, plus two comparers. The Compare methods
 * have the two-argument, int-returning shape of Comparison<T>, so they can be passed to
 * List<T>.Sort.
 */
using Cyritia.Main.Common.CacheItems.SelectableItems;

namespace Cyritia.Main.Order
{
    public interface IPriceListHelperTools
    {
        int CompareServiceTypes(PriceServiceType x, PriceServiceType y);
        int CompareVehicleTypes(PriceVehicleType x, PriceVehicleType y);
        List<PriceCollectionCalculation> GetPriceCollectionCalculationsForPriceList(int OFF_Id, int PLI_Id);
        int GetPriceZoneCollection(int OFF_Id, int PLI_Id, int PST_Id, int PCC_Id);
        List<PriceCollection> GetServicePriceCollections(int OFF_Id, int PLI_Id, int PST_Id);
    }
}
