/*
 * Carries OFF_Id, an itemId and a lowercase up flag, false by default.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class PaymentImportChangeOrderParameter
    {
        public int OFF_Id { get; set; }
        public int itemId { get; set; }
        public bool up { get; set; }
    }
}
