/*
 * Carries OFF_Id and PAC_Id, the same pair of members as the unknown package scans request.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderDataStructureGetUnknownPackageWeightCorrectionsParameter
    {
        public int OFF_Id { get; set; }
        public int PAC_Id { get; set; }
    }
}
