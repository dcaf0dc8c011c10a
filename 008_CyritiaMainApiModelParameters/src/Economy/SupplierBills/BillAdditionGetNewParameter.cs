/*
 * Carries three int ids, OFF_Id, SBI_Id and SUP_Id, with no logic; each defaults to 0.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills
{
    public class BillAdditionGetNewParameter
    {
        public int OFF_Id { get; set; }
        public int SBI_Id { get; set; }
        public int SUP_Id { get; set; }
    }
}
