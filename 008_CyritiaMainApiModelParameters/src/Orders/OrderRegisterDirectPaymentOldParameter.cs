/*
 * Holds four integer ids and a NodaTime REC_PaymentDate; its members match
 * OrderRegisterDirectPaymentParameter one for one.
 */
using Cyritia.Main.Model;
using NodaTime;

namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderRegisterDirectPaymentOldParameter
    {
        public int OFF_Id { get; set; }

        public int DEL_Id { get; set; }

        public int BAA_Id { get; set; }

        public int USR_Id { get; set; }

        public LocalDate REC_PaymentDate { get; set; }
    }
}
