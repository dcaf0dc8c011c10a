/*
 * Pairs OFF_Id with a POC_Ids list of ints, null until assigned.
 */
using System.Collections.Generic;

namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class PaymentGetPaymentForOccasionParameter
    {
        public int OFF_Id { get; set; }
        public List<int> POC_Ids { get; set; }
    }
}
