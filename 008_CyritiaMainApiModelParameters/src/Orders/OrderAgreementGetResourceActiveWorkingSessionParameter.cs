/*
 * Bundles three integer keys; any key left unset reads as 0, and the receiver cannot tell that
 * apart from an explicit 0.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderAgreementGetResourceActiveWorkingSessionParameter
    {
        public int OFF_Id { get; set; }
        public int EMP_Id { get; set; }
        public int VHC_Id { get; set; }
    }
}
