/*
 * Carries OFF_Id, DEL_Id, BAA_Id and USR_Id, plus a non-nullable REC_PaymentDate, so an unset date
 * holds the LocalDate default rather than null.
 */
using Cyritia.Main.Model;
using NodaTime;

namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderRegisterDirectPaymentParameter
    {
        public int OFF_Id { get; set; }

        public int DEL_Id { get; set; }

        public int BAA_Id { get; set; }

        public int USR_Id { get; set; }

        public LocalDate REC_PaymentDate { get; set; }
    }
}
