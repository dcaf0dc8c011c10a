/*
 * Carries OFF_Id, an activeOnly flag and two strings, SearchMode and SearchKey, both null when
 * unset.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills
{
    public class PredefinedBillAdditionSearchParameter
    {
        public int OFF_Id { get; set; }
        public bool activeOnly { get; set; }
        public string SearchMode { get; set; }
        public string SearchKey { get; set; }
    }
}
