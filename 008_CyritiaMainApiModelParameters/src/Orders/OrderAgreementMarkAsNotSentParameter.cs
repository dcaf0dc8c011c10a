/*
 * Carries two integer keys plus logTime, a nullable DateTime that may be left null.
 */
using System;

namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderAgreementMarkAsNotSentParameter
    {
        public int OFF_Id { get; set; }
        public int SYA_Id { get; set; }
        public DateTime? logTime { get; set; }
    }
}
