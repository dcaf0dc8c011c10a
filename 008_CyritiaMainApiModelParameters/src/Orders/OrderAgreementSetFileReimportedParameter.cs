/*
 * Carries two integer keys and an EDR_Failed flag that is false unless set.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderAgreementSetFileReimportedParameter
    {
        public int OFF_Id { get; set; }
        public int EDR_Id { get; set; }
        public bool EDR_Failed { get; set; }
    }
}
