/*
 * Holds only OFF_Id, an int that defaults to 0 if not set.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills
{
    public class ResourceCreditingGetCreditingUnitsAndOrdersForAutoPricingParameter
    {
        public int OFF_Id { get; set; }
    }
}
