/*
 * Carries OFF_Id, UPC_Id and PAC_Id as integers that are 0 when not assigned.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderDataStructureUpdateUnknownPackageWeightCorrectionParameter
    {
        public int OFF_Id { get; set; }
        public int UPC_Id { get; set; }
        public int PAC_Id { get; set; }
    }
}
