/*
 * Holds three integer ids (OFF_Id, REC_Id and USR_Id), and each is 0 unless set.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderDeleteDirectPaymentParameter
    {
        public int OFF_Id { get; set; }

        public int REC_Id { get; set; }

        public int USR_Id { get; set; }
    }
}
