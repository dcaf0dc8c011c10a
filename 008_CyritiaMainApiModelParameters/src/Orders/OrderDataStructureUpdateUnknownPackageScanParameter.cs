/*
 * Carries three integer ids (OFF_Id, UPS_Id and PSC_Id), and each defaults to 0.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderDataStructureUpdateUnknownPackageScanParameter
    {
        public int OFF_Id { get; set; }
        public int UPS_Id { get; set; }
        public int PSC_Id { get; set; }
    }
}
