/*
 * Bundles three integer keys, each of which defaults to 0.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderAgreementSetLogExternalCreditParameter
    {
        public int OFF_Id { get; set; }
        public int ECD_Id { get; set; }
        public int EDL_Id { get; set; }
    }
}
