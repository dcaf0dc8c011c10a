/*
 * Pairs OFF_Id with an itemId in a plain settable parameter object.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class PaymentImportDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int itemId { get; set; }
    }
}
