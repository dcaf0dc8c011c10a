/*
 * Pairs OFF_Id with an account string, which stays null unless set.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class PaymentGetAccountIdParameter
    {
        public int OFF_Id { get; set; }
        public string account { get; set; }
    }
}
