/*
 * An empty class with no properties, so it carries no values.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills
{
    public class ResourceCreditingGetOrdersForLookupPriceRefreshParameter
    {
    }
}
