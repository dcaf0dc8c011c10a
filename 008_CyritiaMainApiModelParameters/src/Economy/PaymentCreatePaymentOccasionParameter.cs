/*
 * Carries OFF_Id and the POC_ fields: REG, BAA and PAI ids, a NodaTime LocalDate, a POC_Number
 * string and a decimal POC_Total.
 */
using NodaTime;

namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class PaymentCreatePaymentOccasionParameter
    {
        public int OFF_Id { get; set; }
        public int POC_REG_Id { get; set; }
        public int POC_BAA_Id { get; set; }
        public int POC_PAI_Id { get; set; }
        public LocalDate POC_Date { get; set; }
        public string POC_Number { get; set; }
        public decimal POC_Total { get; set; }
    }
}
