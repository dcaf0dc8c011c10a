/*
 * Pairs OFF_Id with one PaymentTransaction held in t, which stays null until set.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class PaymentSaveTransactionParameter
    {
        public int OFF_Id { get; set; }
        public PaymentTransaction t { get; set; }
    }
}
