/*
 * Carries OFF_Id and ECD_Id as ints that are 0 unless set.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills
{
    public class ExternalCreditDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int ECD_Id { get; set; }
    }
}
