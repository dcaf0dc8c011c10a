/*
 * Pairs OFF_Id with an itemId; both ints stay zero unless assigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class PaymentImportCheckDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int itemId { get; set; }
    }
}
