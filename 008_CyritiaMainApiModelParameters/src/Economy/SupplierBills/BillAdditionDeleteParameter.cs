/*
 * Carries OFF_Id and SBA_Id as plain ints that default to 0.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills
{
    public class BillAdditionDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int SBA_Id { get; set; }
    }
}
