/*
 * Carries an int OFF_Id plus an IPC_Ids list that may be null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetInvoicePaymentConditionsParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? IPC_Ids { get; set; }
    }
}
