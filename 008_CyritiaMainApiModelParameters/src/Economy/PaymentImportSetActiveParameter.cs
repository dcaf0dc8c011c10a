/*
 * Carries OFF_Id, PAI_Id and a PAI_Active value that defaults to false.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class PaymentImportSetActiveParameter
    {
        public int OFF_Id { get; set; }
        public int PAI_Id { get; set; }
        public bool PAI_Active { get; set; }
    }
}
