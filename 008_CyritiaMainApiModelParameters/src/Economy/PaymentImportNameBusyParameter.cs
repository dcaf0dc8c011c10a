/*
 * Carries OFF_Id, PAI_Id and a PAI_Name string, which stays null unless set.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class PaymentImportNameBusyParameter
    {
        public int OFF_Id { get; set; }
        public int PAI_Id { get; set; }
        public string PAI_Name { get; set; }
    }
}
