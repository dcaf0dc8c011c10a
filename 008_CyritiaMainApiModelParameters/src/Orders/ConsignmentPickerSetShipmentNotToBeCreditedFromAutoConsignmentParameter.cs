/*
 * Holds OFF_Id, SHI_Id and USR_Id, all plain non-nullable integers defaulting to zero.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class ConsignmentPickerSetShipmentNotToBeCreditedFromAutoConsignmentParameter
    {
        public int OFF_Id { get; set; }

        public int SHI_Id { get; set; }

        public int USR_Id { get; set; }
    }
}
