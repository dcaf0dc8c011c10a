/*
 * Carries OFF_Id, POC_REG_Id, POC_BAA_Id and a NodaTime LocalDate POC_Date, with no POC_PAI_Id.
 */
using NodaTime;

namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class PaymentGetPaymentOccasionParameter
    {
        public int OFF_Id { get; set; }
        public int POC_REG_Id { get; set; }
        public int POC_BAA_Id { get; set; }
        public LocalDate POC_Date { get; set; }
    }
}
