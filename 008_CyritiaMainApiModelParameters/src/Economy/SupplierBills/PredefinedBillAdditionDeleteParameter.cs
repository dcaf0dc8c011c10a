/*
 * Carries OFF_Id and PBA_Id plus a USR_Id, three ints that default to 0.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills
{
    public class PredefinedBillAdditionDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int PBA_Id { get; set; }
        public int USR_Id { get; set; }
    }
}
