/*
 * Carries OFF_Id and PST_Id as two integers that are 0 unless assigned.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderDataStructureGetResourceCreditingCandidatesParameter
    {
        public int OFF_Id { get; set; }

        public int PST_Id { get; set; }
    }
}
